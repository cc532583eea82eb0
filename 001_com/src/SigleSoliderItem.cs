/*
 * Controls one soldier model. It sets named animator bool states, turns the model to face left or
 * right by side, and builds a body texture path from ImageName. Material slots that have no
 * texture receive a clone carrying that texture. The clones are listed in mMaterials and destroyed
 * along with the component.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think;
using com.think.manager.solider;

public class SigleSoliderItem : MonoBehaviour {
 
    public const string STATE_INFO_WAIT = "Wait";

    public const string STATE_INFO_RUN = "Run";

    public const string STATE_INFO_ATTACK = "Attack";

    public const string STATE_INFO_ATTACKED = "Attacked";

    public Animator animator;

    public SkinnedMeshRenderer[] renders;
    /// <summary>
    /// Matches renders by position: materialsIndexes[i] is the material slot to retexture on
    /// renders[i].
    /// </summary>
    public int[] materialsIndexes;
    public SoliderMaterialType[] materialsType;

    public MeshRenderer soliderSupplement;

    public bool IsGeneral {
        get;
        set;
    }

    public string ImageName {
        get;
        set;
    }

    private bool mIsEnemy;

    private List<Material> mMaterials = new List<Material>();

    private void Awake() {
        
        if (animator == null) {
            animator = GetComponent<Animator>();
        }
    }

    private void OnDestroy() {
        foreach (Material mat in mMaterials) Destroy(mat);
    }

    public bool IsEnemy {
        set {
            mIsEnemy = value;
            // Enemies face 270 degrees about the Y axis and allies face 90.
            animator.transform.localEulerAngles = new Vector3(0.0f, mIsEnemy? 270 : 90, 0.0f);
        }
    }

    public void setState(string stateInfo,bool value) {

        animator.SetBool(stateInfo, value);
    }

    public void changeImage() {
        int imageId = 0;
        // ImageName needs at least five characters, with digits at positions 0, 2 and 4. Otherwise
        // indexing or Convert.ToInt32 throws.
        char[] array = ImageName.ToCharArray();
        int first = Convert.ToInt32(string.Empty + array[0]);
        // Example: ImageName "1_0_5" gives 1*10000 + 5 = 10005, and the third digit 0 gives
        // texture "10005_BODY".
        imageId+=first*10000;
        int second = Convert.ToInt32(string.Empty+array[4]);
        imageId+=second;
        int third = Convert.ToInt32(string.Empty+array[2]);

        int len = renders.Length;

        String path = "Prefabs/component/fight/Fbx/";
        String textureName = imageId+"_BODY";
        // A nonzero third digit adds a suffix of one more than it, so 2 yields "10005_BODY_03".
        if (third > 0) textureName = textureName + "_0" + (third + 1);
        path += textureName;
        Texture texture = SoliderManager.instance.loadSoliderTexture(path);
        for(int i =0;i<len;i++)
        {
            SkinnedMeshRenderer render = renders[i];
            Material[] materials = render.materials;
            // Renderers whose slot index is past their material count are skipped.
            if (materials.Length > materialsIndexes[i])
            {
                Material oldMat = materials[materialsIndexes[i]];
                // Only untextured slots are replaced. A second call finds the texture already set
                // and adds no new clones.
                if(oldMat.mainTexture == null)
                {
                    materials[materialsIndexes[i]] = new Material(oldMat);
                    materials[materialsIndexes[i]].mainTexture = texture;
                    mMaterials.Add(materials[materialsIndexes[i]]);
                    render.materials = materials;
                }
            }
        }
        
        if (soliderSupplement != null)
        {
           Material[] materials = soliderSupplement.materials;
           len = materials.Length;
            for (int i = 0; i < len; i++)
            {
                Material oldMat = materials[i];
                if (oldMat.mainTexture == null)
                {
                    materials[i] = new Material(oldMat);
                    materials[i].mainTexture = texture;
                    mMaterials.Add(materials[i]);
                }
            }
            soliderSupplement.materials = materials;
        }
    }
}
