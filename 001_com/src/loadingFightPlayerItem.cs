/*
 * One side's card on the fight loading screen: InitView gathers the front icons, background frames
 * and star slots from their parent transforms and sorts each list by object name so list index
 * matches slot order. It then hides the backgrounds and sets the portrait. SetGeneralIcon fills a
 * slot by index with an icon, a coloured frame and stars. InitView must run before SetGeneralIcon,
 * which reads the three lists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class loadingFightPlayerItem : MonoBehaviour {

    public bool IsPlayer;
    public UILabel labelName;
    public LoadingFightViewer2 MParnt;
    
    public UITexture textPlayer;
    public Transform fontTrans;
    public Transform backTrans;
    public Transform starTrans;
    public GameObject parentAdviserBackground;

    List<UITexture> frontTextures;
    List<UISprite> spriteBackgrounds;
    List<Transform> spriteStars;
    
    public void InitView () {
        int listCount = fontTrans.transform.GetChildCount();
        frontTextures = new List<UITexture> ();
        for (int i=0; i<listCount; i++) {
            frontTextures.Add(fontTrans.GetChild(i).GetComponent<UITexture> ());
        }
        frontTextures.Sort (SortByNameTrans);
        
        listCount = backTrans.transform.GetChildCount();
        spriteBackgrounds = new List<UISprite> ();
        for (int i=0; i<listCount; i++) {
            spriteBackgrounds.Add(backTrans.GetChild(i).GetComponent<UISprite> ());
        }
        spriteBackgrounds.Sort (SortByNameTrans2);
        
        int fi=0;
        int bi=0;
        int fCount = frontTextures.Count;
        int bCount = spriteBackgrounds.Count;
        // Hides the first min(fCount, bCount) background sprites; e.g. 5 fronts and 3 backgrounds
        // hide backgrounds 0 to 2. Backgrounds past fCount stay as they were.
        while(fi < fCount && bi < bCount){
            Utils.SetActive(spriteBackgrounds[fi].gameObject,false);
            fi++;
            bi++;
        }
        
        listCount = starTrans.transform.GetChildCount();
        spriteStars = new List<Transform> ();
        for (int i=0; i<listCount; i++) {
            spriteStars.Add(starTrans.GetChild (i));
        }
        spriteStars.Sort (SortByNameTrans3); 
        
        // The player side shows the player's icon; the other side always shows the texture
        // pve/Monster/15000.
        Texture texture = null;
        
        if (IsPlayer) {
            texture = Utils.LoadTextureAsResource("Login/Player-"+com.think.data.cache.player.PlayerManager.instance.Icon);
        } else {
            texture = Utils.LoadTextureAsResource("pve/Monster/15000");
        }
        
        textPlayer.material = new Material (Shader.Find ("Unlit/Transparent Colored"));
        textPlayer.material.mainTexture = texture;
    }
    
    /// <summary>
    /// string.Compare orders names as text, so "10" sorts before "2"; slot objects need names that
    /// sort in slot order.
    /// </summary>
    public static int SortByNameTrans(UITexture a, UITexture b) {
        return string.Compare (a.name, b.name);
    }
    
    public static int SortByNameTrans2(UISprite a, UISprite b) {
        return string.Compare (a.name, b.name);
    }
    
    public static int SortByNameTrans3(Transform a, Transform b){
        return string.Compare (a.name, b.name);
    }
    
    public void showAdviserBackground(){
        Utils.SetActive(parentAdviserBackground, true);
    }
    
    public void SetGeneralIcon (int index, int icon, Color color, int starLv) {
        // Icon 0 falls back to 11600.
        if (icon == 0) icon = 11600;
        
        // Each part is skipped when index is beyond its list, so slots can have fewer frames or
        // stars than icons.
        if(index < frontTextures.Count){
            Material material = new Material (Shader.Find ("Unlit/Transparent Colored"));
            material.mainTexture = Utils.LoadTextureAsResource("Look/" + icon);
            frontTextures[index].material = material;
        }
        
        if(index < spriteBackgrounds.Count){
            Utils.SetActive(spriteBackgrounds[index].gameObject, true);
            spriteBackgrounds[index].color = color;
        }
        
        // Stars are added only when starLv is above 0. Each call instantiates prefab 8106 under
        // the slot again, so repeated calls for one index add more star objects.
        if(index < spriteStars.Count && starLv > 0){
            GameObject star = Utils.getInst(spriteStars[index].gameObject,com.think.data.prefab.PrefabComponentManager.instance.GetPrefabComponent(8106));
            GeneralStar generalStar = star.GetComponent<GeneralStar>();
            if(generalStar != null){
                generalStar.Star = starLv;
            }
        }
    }
    
    
}
