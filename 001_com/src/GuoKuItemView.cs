/*
 * Shows one treasury resource entry. Assigning Response loads its texture, amount, sprite and
 * name, and CdTime then shows either a countdown with a shadow or the claimable text. OnAttack and
 * OnGather send treasury requests for this entry's resource type. The attack also loads another
 * scene and stores the type for PlunderViewer.
 */
using UnityEngine;
using System;
using com.think.messages;

public class GuoKuItemView : MonoBehaviour
{
   
	public UISprite resourceTypeIcon;
    public UILabel labelResourceSum;
    public UILabel labelResourceName;

    public UITexture textureResourceType;
    public UILabel labelCDTip;
    public UILabel labelCDTime;


    public GameObject shadow;

	TreasuryResourceResponse response;
    int cdTime;

    public static readonly string[][] R =new string[][]{

         new string[]{"Ui/10033",   "10084" , "铜钱" , "10174"},
         new string[]{"Ui/10034", "10077" , "粮食" , "10176"},
         new string[]{"Ui/10033",   "10084" , "铜钱" , "10174" },
         new string[]{"Ui/10034", "10084" , "粮食" , "10174"},
    };

    /// <summary>
    /// Setting Response redraws the entry at once. It has to be set before CdTime, which reads
    /// Is_receive from it.
    /// </summary>
    public TreasuryResourceResponse Response
    {
        get
        {
            return response;
        }

        set
        {
            response = value;
            Init();
           
        }
    }

    public int CdTime
    {
        set
        {
            cdTime = value;
            // An Is_receive of 1 overrides any remaining cooldown. Otherwise a positive cdTime
            // shows the formatted countdown, and zero or less shows the same claimable state.
            if (response.Is_receive == 1)
            {
                Utils.SetActive(labelCDTip.gameObject, false);
                Utils.SetActive(shadow.gameObject, false);
                labelCDTime.text = "[ffffff]可领取";
            }
            else
            {
                if (cdTime > 0)
                {
                    Utils.SetActive(labelCDTip.gameObject, true);
                    Utils.SetActive(shadow.gameObject, true);
                    labelCDTime.text =Utils.GetDurationTimeString( cdTime);
                }
                else
                {
                    Utils.SetActive(labelCDTip.gameObject, false);
                    Utils.SetActive(shadow.gameObject, false);
                    labelCDTime.text = "[ffffff]可领取";
                }
            }

        }
    }


    void Init()
    {
        
        // Each Init makes a new material for the texture loaded from Ui/ plus Id1.
        Texture t = Resources.Load("Ui/"+response.Id1) as Texture;
        Material m = new Material (Shader.Find("Unlit/Transparent Colored"));
			m.mainTexture = t;
			this.textureResourceType.material = m;
        
        labelResourceSum.text=Convert.ToString(response.Resource_num);
        resourceTypeIcon.spriteName = Convert.ToString(response.Id2);
        

        labelResourceName.text =response.Id3 ;


    }

    void OnAttack()
    {
        SceneManager.Instance.loadScene(50114);
        // The resource type is stored in a static field before the request is sent, so
        // PlunderViewer can read it.
        PlunderViewer.resourceType = response.Resource_type;
        RequestFactory.sendPlayerTreasuryRequest(1, response.Resource_type, 0);
    }

    void OnGather()
    {
        // Gathering sends a request only when the entry is ready; otherwise the tap does nothing.
        if (response.Is_receive == 1)
        {
            RequestFactory.sendPlayerTreasuryRequest(2, response.Resource_type, 0);
        }

    }
}
