/*
 * Shows one row of attribute results, where each label gets NGUI color markup, an attribute name
 * and a value. A per-line sprite marks entries whose Effect is nonzero. The row's checkbox joins
 * the radio group rooted at a given object, and GetCheckBoxIsCheck reports its state.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// [因为比较坑爹界面删减,没有达到完全的解偶合]
/// 1.单个对象中有:UICheckBox/UILabel[4]/Sprite[4] 当UI修改的时候记得改Script中对应的数量
/// 2.m_index、m_colorIndex从1开始,所以要看清数据源
/// </summary>
public class UpgradeXiLianAllItem : MonoBehaviour {

    public UICheckbox checkBox;//必须不为空
    public UILabel[] labelItems;
    public UISprite[] spriteGood;

    private const string colorWhite = "[FFFFFF]";
    private const string colorGreen = "[00FF00]";
    private const string colorBlue = "[0000FF]";
    private const string colorRed = "[FF0000]";
    private const string colorViolet = "[8000FF]";//加减为ffff00的颜色数据
    private const string colorYellow = "[FFFF00]";
    private string[] colorList = new string[] { colorWhite, colorGreen, colorBlue, colorRed, colorViolet, colorYellow };
    private Dictionary<byte, string> colorDic;
    private Dictionary<byte, string> prefixDic;
    /// <param name="m_root">使用时单选的作用域传入最高节点，radioButtonRoot</param>
    public void SetLabelSingle(com.think.messages.EquipWashTroughResponse m_response, GameObject m_root)
    {
        if (m_response != null)
        {
            // Index and Color are both shifted by 1 to the 1-based values the overload below
            // expects. Effect 0 hides the mark, and any other value shows it.
            int m_index = m_response.Index + 1;
            int m_value = m_response.CurValue;
            string m_reference = m_response.ReferenceValue;
            int m_colorIndex = m_response.Color + 1;
            int m_attributeIndex = m_response.AttributeIndex;
            bool m_isGood = (m_response.Effect == 0) ? false : true;
            SetLabelSingle(m_index, m_value, m_reference, m_colorIndex, m_attributeIndex);
            ShowGoodTipSingle(m_index, m_isGood);

			if (checkBox != null) 
			{
				// m_root must be non-null whenever checkBox is set.
				checkBox.radioButtonRoot = m_root.transform;
			}
        }
    }

    public void SetLabelSingle(int m_index,int m_value,string m_reference,int m_colorIndex=1,int m_attributeIndex=1)
    {
        // Line numbers outside 1..labelItems.Length are logged and skipped.
        if (m_index < 1 || m_index > labelItems.Length)
        {
            Debug.Log("error!"); return;
        }
        string m_colorStr = "FFFFFF";
        // Both lookups are cached on first use from GameCache. An unknown color falls back to
        // FFFFFF, and an unknown attribute to an empty name. For example, value 15 with neither
        // key mapped yields "[FFFFFF]+15[-] ", where [-] ends the color.
        if (colorDic == null)
        {
            colorDic = new Dictionary<byte, string>();
            colorDic = GameCache.UpgradeColorsMapping;
        }
        if (colorDic.ContainsKey((byte)m_colorIndex))
        {
            m_colorStr = colorDic[(byte)m_colorIndex];
        }

        string m_attributeStr = string.Empty;
        if (prefixDic == null)
        {
            prefixDic = new Dictionary<byte, string>();
            prefixDic = GameCache.PropertiesNameMapping;
        }
        if (prefixDic.ContainsKey((byte)m_attributeIndex))
        {
            m_attributeStr = prefixDic[(byte)m_attributeIndex];
        }
        labelItems[m_index - 1].text = "[" + m_colorStr + "]" + m_attributeStr + "+" + m_value.ToString() + "[-] ";
    }

    public void ShowGoodTipSingle(int m_index, bool m_show)
    {
        if (m_index < 1 || m_index > spriteGood.Length)
        {
            Debug.Log("error!"); return;
        }
        if (spriteGood != null)
        {
            Utils.SetActive(spriteGood[m_index - 1].gameObject, m_show);
        }
    }

    public bool GetCheckBoxIsCheck()
    {
        // A missing checkbox counts as unchecked.
        if (checkBox != null)
        {
            if (checkBox.isChecked == true)
                return true;
        }
        return false;
    }
}
