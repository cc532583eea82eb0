/*
 * One trial entry. It shows a name and a troop bonus, and for real trial ids an animation prefab
 * chosen by id modulo 5. Current entries are drawn in yellow and others in white.
 */
using UnityEngine;
using com.think.data.prefab;

public class ShiLianItemScript : MonoBehaviour
{
    public ShiLianViewScript MParne { get; set; }

    public bool IsCurrent { get; set; }

    public int ShiLianType { get; set; }

    public UILabel labelName;

    public UILabel labelAddHp;

    private GameObject objAni;

    public int GeneralId { get; set; }

    public void SetShiLianInfo(string name, int addHp, int _shilianType,bool isCurrent, ShiLianViewScript mp)
    {
        labelName.text = name;
        labelAddHp.text = "兵力+" + addHp;
        labelAddHp.color = labelName.color = isCurrent ? Color.yellow : Color.white;

        // The animation is rebuilt only when the type changes or when the id is 9999. 9999 marks
        // the preview entry, which never gets an animation. For example, id 12 loads
        // SHiLIAN_ITEM_ANI + 2.
        if (ShiLianType != _shilianType || _shilianType == 9999)
        {
            if (objAni != null)
            {
                DestroyImmediate(objAni);
                objAni = null;
            }

            ShiLianType = _shilianType;

            if (_shilianType != 9999)
            {
                objAni = Utils.getInst(gameObject, PrefabComponentManager.instance.GetPrefabComponent(Param.SHiLIAN_ITEM_ANI + ShiLianType%5));
            }
        }

        ShiLianType = _shilianType;
        MParne = mp;
        IsCurrent = isCurrent;
    }
}
