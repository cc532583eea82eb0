/*
 * Fills one challenge list row from a FunctionItem: assigning Item builds a new transparent
 * material carrying the texture loaded from "Ui/" plus Icon, puts Desc in the name label, and sets
 * the icon and reward label only when those are present.
 */
using UnityEngine;
using com.think.data.function;

public class ChallengeListItem : MonoBehaviour
{
    public UITexture spriteIcon;
    public UILabel labelName;
    public UILabel labelReward;

    private FunctionItem item;
    public FunctionItem Item 
    {
        get 
        {
            return item;
        }
        set 
        {
            item = value;
            Init();
        }
    }
	
    private void Init()
    {
        Material material = new Material(Shader.Find("Unlit/Transparent Colored"));
        Texture2D texture = Utils.LoadTextureAsResource("Ui/" + item.Icon) as Texture2D;
        material.mainTexture = texture;
        if (spriteIcon != null)
        {
            spriteIcon.material = material;
        }

        labelName.text = item.Desc;
        if(labelReward!=null)
        {
            labelReward.text = item.Reward;
        }
    }
}
