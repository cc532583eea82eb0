/*
 * Draws a level from 0 to 20 as five star sprites in four tiers of five. It can also center a
 * parent offset on the shown stars and spawn an animation prefab on one star. SetLevel hides
 * everything through Init before turning sprites on and renaming them. PlayAniamtion uses the same
 * level-to-star mapping.
 */
using UnityEngine;

public class UpgradeStars : MonoBehaviour {

    public UISprite[] itemsList;
    public GameObject offset;
    public GameObject prefabAniamtion;
    private int level;
    private const string spriteStarHui = "10209";
    private const string spriteStar = "10210";
    private const string spriteMoon = "20863";
    private const string spriteSun = "20864";

    void Awake()
    {
        // Five sprites are expected; other lengths are only logged, and Init still hides the row.
        if (itemsList.Length != 5)
        {
            Debug.Log("error itemList!");
        }
        Init();
    }

    public void SetLevel(int m_level, bool m_middle = false)
    {
        // Levels outside 0..20 are logged and leave the display unchanged.
        if ((m_level > 20) || (m_level < 0))
        {
            Debug.Log("error level!");
            return;
        }
        //每阶第一个位置,防止居中类型不符合,false为左靠,true为右靠
        int m_sight = 0;

        Init();
        // Levels 1-5 show that many grey stars. Higher tiers show all five in the previous tier's
        // sprite, then overwrite the first (level % 5, or 5 on a multiple of 5) with the tier's
        // sprite. Level 13 gives five spriteStar with the first three turned to spriteMoon, and
        // level 10 gives five spriteStar.
        if (m_level < 6)
        {
            for (int i = 0; i < m_level; i++)
            {
                Utils.SetActive(itemsList[i].gameObject, true);
                itemsList[i].spriteName = spriteStarHui;
                m_sight++;
            }
            //地二阶
        }
        else if (m_level < 11)
        {
            for (int i = 0; i < itemsList.Length; i++)
            {
                Utils.SetActive(itemsList[i].gameObject, true);
                itemsList[i].spriteName = spriteStarHui;
            }
            int m_count = ((m_level % 5) == 0) ? 5 : (m_level % 5);
            for (int i = 0; i < m_count; i++)
            {
                itemsList[i].spriteName = spriteStar;
            }
            m_sight = itemsList.Length;
        }
        else if (m_level < 16)
        {
            for (int i = 0; i < itemsList.Length; i++)
            {
                Utils.SetActive(itemsList[i].gameObject, true);
                itemsList[i].spriteName = spriteStar;
            }
            int m_count = ((m_level % 5) == 0) ? 5 : (m_level % 5);
            for (int i = 0; i < m_count; i++)
            {
                itemsList[i].spriteName = spriteMoon;
            }
            m_sight = itemsList.Length;
        }
        else if (m_level < 21)
        {
            for (int i = 0; i < itemsList.Length; i++)
            {
                Utils.SetActive(itemsList[i].gameObject, true);
                itemsList[i].spriteName = spriteMoon;
            }
            int m_count = ((m_level % 5) == 0) ? 5 : (m_level % 5);
            for (int i = 0; i < m_count; i++)
            {
                itemsList[i].spriteName = spriteSun;
            }
            m_sight = itemsList.Length;
        }
        //居中
        if ((m_middle == true) && (offset != null) && (m_sight != 0))
        {
            float m_x = (itemsList[0].transform.localPosition.x + itemsList[itemsList.Length - m_sight].transform.localPosition.x) / 2;
            offset.transform.localPosition = new Vector3(m_x, offset.transform.localPosition.y, offset.transform.localPosition.z);
        }
    }

    private void Init()
    {
        // Hides each assigned sprite and returns the offset to x 0, so every SetLevel starts from
        // a blank row.
        level = 0;
        for (int i = 0; i < itemsList.Length; i++)
        {
            UISprite m_sprite = itemsList[i];
            if (m_sprite != null)
            {
                Utils.SetActive(m_sprite.gameObject, false);
            }
        }
        if (offset != null)
        {
            offset.transform.localPosition = new Vector3(0, offset.transform.localPosition.y, offset.transform.localPosition.z);
        }
    }

    /// <summary>
    /// 播放升星特效
    /// </summary>
    /// <param name="m_level">当前等级</param>
    public void PlayAniamtion(int m_level)
    {
        if (m_level < 1 || m_level > 20)
        { Debug.Log("error!m_level:"+m_level); return; }

        // The index is level % 5, or 5 on multiples of 5, so it stays within 1..5. Level 12
        // targets itemsList[1] and level 15 targets itemsList[4]. The prefab goes to Utils.getInst
        // together with that star's GameObject.
        int starIndex = ((m_level % 5) == 0) ? 5 : (m_level % 5);
        if (starIndex!=0&& prefabAniamtion != null)
        {
            Utils.getInst(itemsList[starIndex - 1].gameObject, prefabAniamtion);
        }
    }
}
