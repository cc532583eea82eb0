/*
 * Fills one upgrade panel: the icon, a colored name, the star row through UpgradeStars, counters
 * and tips, and attribute lines built from a template. The attribute lines read
 * ProductionViewScript.Instance.isXianLian to decide whether lines with high color indexes get an
 * effect.
 */
using UnityEngine;

public class UpgradeXiLian : MonoBehaviour {

    public UISprite spriteIcon;
    public UILabel labelName;
    public UpgradeStars upgradeStars;
    public UILabel[] labelItems;
    public UILabel labelXiLianShi;
    public UILabel labelCostTip;
    public UILabel labelJinJieTip;
    public GameObject mEffect;

    /// <summary>
    /// The three markers in tip_keys pair by position with tip_value, which holds the attribute
    /// name, value and reference text for the current call. Every call reuses these arrays.
    /// </summary>
    string upgradeTip = "@+#(%)";
    string[] tip_keys = new string[] { "@", "#", "%" };
    string[] tip_value = new string[] { string.Empty, string.Empty, string.Empty };

    public void SetLabelTextSingle(int m_index, int m_value, string m_reference,int m_colorIndex=1, int m_attributeIndex = 1)
    {
        // m_index is 1-based. The attribute name is read from GameCache.PropertiesNameMapping
        // without a key check.
        tip_value[0] = GameCache.PropertiesNameMapping[(byte)m_attributeIndex];
        tip_value[1] = System.Convert.ToString(m_value);
        tip_value[2] = m_reference;
        labelItems[m_index - 1].text = Utils.replace(upgradeTip, tip_keys, tip_value);
        labelItems[m_index - 1].color = Color_.GetTraitColor((byte)m_colorIndex);
		// Color index 4 or 5 spawns a copy of mEffect under the line at local x 6, only while
		// isXianLian is set. This needs a live ProductionViewScript.Instance.
		if (m_colorIndex == 4 || m_colorIndex == 5) {
			if(ProductionViewScript.Instance.isXianLian){
				GameObject obj = Instantiate(mEffect) as GameObject;
				obj.transform.parent = labelItems[m_index-1].transform;
				obj.transform.localPosition = new Vector3(6,0,0);
			}
		}
    }

    public void SetLabelTextSingle(com.think.messages.EquipWashTroughResponse m_response)
    {
        if (m_response != null)
        {
            // The response's 0-based Index becomes the 1-based line number. Color is passed
            // unchanged, whereas UpgradeXiLianAllItem adds 1 to it.
            int m_index = m_response.Index+1;
            int m_value = m_response.CurValue;
            string m_reference = m_response.ReferenceValue;
            int m_colorIndex = m_response.Color;
            int m_attributeIndex = m_response.AttributeIndex;

            SetLabelTextSingle(m_index, m_value, m_reference, m_colorIndex, m_attributeIndex);
        }
    }

    public void SetLabelTextSingleNull()
    {
        for (int i = 0; i < labelItems.Length;i++)
        {
            labelItems[i].text = "+0";
        }
    }

    public void SetStars(int m_value,bool m_playAni)
    {
        if (upgradeStars!=null)
		{
            // Centering is always requested; the animation, when asked for, plays on the star that
            // m_value maps to.
            upgradeStars.SetLevel(m_value, true);
            if (m_playAni)
            {
                upgradeStars.PlayAniamtion(m_value);
            }
        }
    }

    public void SetIcon(int m_id)
    {
		if (spriteIcon!=null)
		{
			spriteIcon.spriteName = m_id.ToString();
		}
    }

    public void SetName(string m_name, int m_color)
    {
        if (labelName != null)
        {
            labelName.text = m_name;
            labelName.color = Color_.GetTraitColor((byte)m_color);
        }
    }

    public void SetXiLianShi(int m_value)
    {
        if (labelXiLianShi != null)
        {
            labelXiLianShi.text = m_value.ToString();
        }
    }

    public void SetCostTip(string m_str)
    {
        if (labelCostTip != null)
        {
            labelCostTip.text = m_str;
        }
    }

    public void SetJinJieTip(bool m_show,string m_str)
    {
        if (labelJinJieTip != null)
        {
            Utils.SetActive(labelJinJieTip.gameObject, m_show);
            labelJinJieTip.text = m_str;
        }
    }
}
