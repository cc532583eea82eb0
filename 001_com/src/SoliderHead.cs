/*
 * Drives a fighter's head display in battle: name and HP labels, HP and anger sliders, an icon or
 * flag, floating HP text and buff effects. BufferIdList keeps one effect object per listed buff
 * id, parented to this head and keyed in mBuffers, and shows up to three buff icons. BufferId
 * manages a single, separate effect in bufferRoot. Both build effects from the prefab component
 * whose id is 30000 plus the buff id. releaseBuffer clears the listed effects without needing a
 * new list.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.data.prefab;

public class SoliderHead : MonoBehaviour
{
    public UILabel labelName;
    public UILabel labelHp;
    public UISlider spriteBarHp;

    public UISlider spriteBarAnger;
    public UITexture spriteIcon;

    public GameObject parentFlag;
    public GameObject parentIcon;

    public GameObject objFire;
    public UISprite spriteIconBackground;
    public UILabel labelSkill;
    public UISprite spriteDamageType;

    short angerValue;

    //战场新增BUFFER 效果 start
    public UISprite[] spriteBufferIcon;
    /// <summary>
    /// Live effect per buff id; null when there are no buffs, and created on the first non-empty
    /// list.
    /// </summary>
    public Dictionary<int, GameObject> mBuffers;

    public List<int> BufferIdList
    {
        set
        {
            List<int> bufferIdList = value;
            // A null or empty list removes every effect and hides the icons; when mBuffers is
            // already null nothing changes.
            if (bufferIdList == null || bufferIdList.Count == 0)
            {
                if (mBuffers != null)
                {
                    foreach (GameObject go in mBuffers.Values)
                    {
                        Utils.SetActive(go, false);
                        Destroy(go);
                    }
                    mBuffers.Clear();
                    mBuffers = null;
                    foreach (UISprite sprite in spriteBufferIcon)
                    {
                        Utils.SetActive(sprite.gameObject, false);
                    }
                }
            }
            else if (bufferIdList != null && bufferIdList.Count > 0)
            {
                if (mBuffers == null)
                {
                    mBuffers = new Dictionary<int, GameObject>(5);
                }

                // Ids that are no longer listed are collected first, since removing entries while
                // enumerating the dictionary's keys would throw.
                List<int> removeBufferIdList = new List<int>();
                foreach (int mBufferId in mBuffers.Keys)
                {
                    bool foundMbufferId = false;
                    for (int i = 0, imax = bufferIdList.Count; i < imax; i++)
                    {
                        if (bufferIdList[i] == mBufferId)
                        {
                            foundMbufferId = true;
                            break;
                        }
                    }
                    if (!foundMbufferId)
                    {
                        removeBufferIdList.Add(mBufferId);
                    }
                }

                if (removeBufferIdList.Count > 0)
                {
                    foreach (int removeBufferId in removeBufferIdList)
                    {
                        GameObject go = mBuffers[removeBufferId];
                        Utils.SetActive(go, false);
                        Destroy(go);
                        mBuffers.Remove(removeBufferId);
                    }
                }

                // Creates effects for listed ids not yet present; a repeated id gets only one
                // effect, because the first createBuffer adds it to mBuffers.
                for (int i = 0, imax = bufferIdList.Count; i < imax; i++)
                {
                    int bufferId = bufferIdList[i];
                    bool foundBufferId = false;
                    foreach (int mBufferId in mBuffers.Keys)
                    {
                        if (mBufferId == bufferId)
                        {
                            foundBufferId = true;
                            break;
                        }
                    }
                    if (!foundBufferId)
                    {
                        createBuffer(bufferId);
                    }
                }

                //设置buffer图标
                for (int i = 0, imax = bufferIdList.Count; i < imax; i++)
                {
                    if (i < 3)
                    {
                        spriteBufferIcon[i].spriteName = System.Convert.ToString(bufferIdList[i]);
                        Utils.SetActive(spriteBufferIcon[i].gameObject, true);
                    }
                }
                if (bufferIdList.Count < 3)
                {
                    for (int i = bufferIdList.Count; i < 3; i++)
                    {
                        Utils.SetActive(spriteBufferIcon[i].gameObject, false);
                    }
                }


            }
        }
    }

    private void createBuffer(int bufferId)
    {
        // E.g. buff id 5 loads the prefab at the path configured for component 30005.
        int PrefabComponenID = 30000 + bufferId;
        PrefabComponentManager.ComponentConfigItem pcci = PrefabComponentManager.instance.GetPrefabComponentConfig(PrefabComponenID);
        GameObject Buffer = Instantiate(Resources.Load(pcci.Path)) as GameObject;
        Buffer.transform.parent = transform;
        Buffer.transform.localPosition = Vector3.zero;
        Buffer.transform.localRotation = Quaternion.identity;
        Buffer.transform.localScale = Vector3.one;
        // Add throws on an id that is already present, so only ids missing from mBuffers may be
        // passed here.
        mBuffers.Add(bufferId, Buffer);
    }

    public void releaseBuffer()
    {
        // Same teardown as setting an empty BufferIdList.
        if (mBuffers != null)
        {
            foreach (GameObject go in mBuffers.Values)
            {
                Utils.SetActive(go, false);
                Destroy(go);
            }
            mBuffers.Clear();
            mBuffers = null;
            foreach (UISprite sprite in spriteBufferIcon)
            {
                Utils.SetActive(sprite.gameObject, false);
            }
        }
    }
    //战场新增BUFFER 效果 end

    // BUFFER 效果 start
    GameObject bufferRoot;
    byte bufferId;
    public byte BufferId
    {
        set
        {
            bufferId = value;
            // 255 removes the effect, and other non-zero values replace it with a new one; 0
            // matches neither branch and leaves any current effect in place.
            if (bufferId < 0 || bufferId == 255)
            {
                if (bufferRoot != null)
                {
                    UnityEngine.Object.Destroy(bufferRoot);
                }
            }
            else if (bufferId > 0)
            {
                if (bufferRoot)
                {
                    UnityEngine.Object.Destroy(bufferRoot);
                }

                int PrefabComponenID = 30000 + bufferId;
                PrefabComponentManager.ComponentConfigItem pcci = PrefabComponentManager.instance.GetPrefabComponentConfig(PrefabComponenID);
                GameObject Buffer = Instantiate(Resources.Load(pcci.Path)) as GameObject;
                Buffer.transform.parent = transform;
                Buffer.transform.localPosition = Vector3.zero;
                Buffer.transform.localRotation = Quaternion.identity;
                Buffer.transform.localScale = Vector3.one;
                bufferRoot = Buffer;
            }
        }

        get
        {
            return bufferId;
        }
    }
    // BUFFER 效果 end

    short soliderIcon;

    public short AngerValue
    {
        set
        {
            angerValue = value;
            // An anger value of 100 fills the bar; e.g. 150 is clamped to 1 and shows objFire,
            // while 80 gives 0.8 and hides it.
            float fAngerValue = angerValue / 100f;
            if (fAngerValue > 1)
            {
                fAngerValue = 1;
            }
            spriteBarAnger.sliderValue = fAngerValue;
            Utils.SetActive(objFire, fAngerValue >= 1);
        }
        get
        {
            return angerValue;
        }
    }

    public float BarHpValue
    {
        set
        {
            spriteBarHp.sliderValue = value;
        }
    }

    /// <summary>
    /// Leaves labelHp untouched and shows the text on a new copy with the same parent, position and
    /// scale, so several values can show at once.
    /// </summary>
    public void SetFightHp(string hp, Color color)
    {
        Transform tl = labelHp.transform;
        GameObject hpCopy = Instantiate(labelHp.gameObject) as GameObject;
        hpCopy.transform.parent = labelHp.transform.parent;
        UILabel itemLabel = hpCopy.GetComponent<UILabel>();
        if (itemLabel != null)
        {
            itemLabel.text = hp;
            itemLabel.transform.localPosition = tl.localPosition;
            itemLabel.transform.localScale = tl.localScale;
            itemLabel.color = color;
            Utils.SetActive(itemLabel.gameObject, true);
        }
    }

    public void activeIcon(short icon)
    {
        soliderIcon = icon;
        Utils.SetActive(parentFlag, false);
        // The material is built only on the first call; later calls update soliderIcon but keep
        // the first texture.
        if (spriteIcon.material == null)
        {
            Object o = Resources.Load("Look/" + icon);
            Material newMat = new Material(Shader.Find("Unlit/Transparent Colored"));
            newMat.mainTexture = o as Texture;
            spriteIcon.material = newMat;
        }
        Utils.SetActive(parentIcon, true);
    }

    public void activeFlag()
    {
        Utils.SetActive(parentIcon, false);
        Utils.SetActive(parentFlag, true);
    }

    /// <summary>
    /// Tween callback that hides and destroys the GameObject of the finished TweenAlpha.
    /// </summary>
    void OnDelHp(TweenAlpha tw)
    {
        Utils.SetActive(tw.gameObject, false);
        Destroy(tw.gameObject);
    }
}
