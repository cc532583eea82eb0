/*
 * Animates one spinning reel of dice icons. Awake makes one sprite per icon from EventManager's
 * icon list. _StartMove dims the strip, clones it, and runs two looping position tweens offset by
 * one strip height so the copy fills the gap; faster then shortens their period on the parent's
 * schedule. StopMove picks the result and starts faster2, which slows the loop and then swaps in
 * one-shot tweens that land on the result. tp1's finish calls _StopMove, which brightens the reel,
 * flashes tAlpha and reports EndMove to the parent.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.scene.dungeonMap;

public class EventTickItem : MonoBehaviour
{
    public GameObject tickItems;
    /// <summary>
    /// Supplies the timing fields duration_delay, duration_min and duration_minus, and receives
    /// EndMove when this reel lands.
    /// </summary>
    public FightEventViewScript MParnt;

    TweenPosition tp1;
    TweenPosition tp2;

    /// <summary>
    /// 真是图框的SPRITE
    /// </summary>
    public List<UISprite> sprite_items;

    /// <summary>
    /// Zero-based index of the icon this reel lands on; set in StopMove and read by the parent
    /// view.
    /// </summary>
    public byte ItemIndex { get; set; }

    int resourseNum;
    void Awake()
    {
        string[] iconArray = EventManager.instance.GetDiceIcon;
        if (iconArray != null)
        {
            resourseNum = iconArray.Length;
            // Adds clones until there is one sprite per icon, each stacked one row below the last;
            // e.g. 6 icons and 4 sprites give 2 clones at y = -420 and -525.
            for (int i = iconArray.Length - sprite_items.Count, j = 0; j < i; j++)
            {
                UISprite sprite_clone = (Instantiate(sprite_items[0].gameObject) as GameObject).GetComponent<UISprite>();
                sprite_clone.transform.parent = sprite_items[0].transform.parent;
                sprite_clone.transform.localPosition = new Vector3(0, -sprite_items.Count * vH, -0.03f);
                sprite_items.Add(sprite_clone);
                sprite_clone.name = "sprite - item - " + sprite_items.Count;
            }

            // Stops at the shorter of the two lists, so any extra sprites keep their current
            // names.
            for (int i = 0, ci = sprite_items.Count, j = 0, cj = iconArray.Length; i < ci && j < cj; i++, j++)
            {
                sprite_items[i].spriteName = iconArray[i];
            }
        }
    }

    public void StartMove()
    {
        // Each reel starts after its own random delay of GetRand(10, 50) hundredths of a second,
        // so the reels do not start in step.
        Invoke("_StartMove", Utils.GetRand(10, 50) / 100f);
    }

    public void StopMove()
    {
        Invoke("faster2", MParnt.duration_delay);
        // The result is chosen here, before faster2 builds the landing tweens that read it.
        ItemIndex = (byte)Utils.GetRand(0, resourseNum - 1);
    }

    public void _StartMove()
    {
        setActive(false);
        duration = 1.5f;
        GameObject clone = Utils.getInst(tickItems.transform.parent.gameObject, tickItems);
        clone.name = tickItems.name + " - clone";
        // One strip height; e.g. 6 icons give 630, so the strip moves from y to y - 630 while the
        // clone moves from y + 630 to y.
        int vY = resourseNum * vH;
        Vector3 from = tickItems.transform.localPosition;
        Vector3 to = tickItems.transform.localPosition;
        to.y -= vY;
        tp1 = AddTweenPosition(tickItems, from, to, UITweener.Style.Loop, null, string.Empty);
        from.y += vY;
        to = from;
        to.y -= vY;
        tp2 = AddTweenPosition(clone, from, to, UITweener.Style.Loop, null, string.Empty);
        Invoke("faster", MParnt.duration_delay);
    }

    /// <summary>
    /// Height of one icon row, used for every strip offset and landing position.
    /// </summary>
    int vH = 105;

    public void _StopMove()
    {
        // Both tweens must exist; this method is reached through tp1's finish callback.
        if (tp1 != null && tp2 != null)
        {
            setActive(true);
            StartRewardLight();
            MParnt.EndMove();
        }

        // Drops any pending speed changes so they cannot alter the landed tweens' durations.
        CancelInvoke("faster");
        CancelInvoke("faster2");
    }

    void setActive(bool isActive)
    {
        float alpha = isActive ? 1f : 0.5f;
        UISprite[] spriites = tickItems.GetComponentsInChildren<UISprite>();
        foreach (UISprite item in spriites)
        {
            item.alpha = alpha;
        }
    }

    /// <summary>
    /// Period shared by both tweens; AddTweenPosition reads it for each new tween.
    /// </summary>
    float duration = 1.5f;

    TweenPosition AddTweenPosition(GameObject o, Vector3 from, Vector3 to, UITweener.Style style, GameObject eventReceiver, string callWhenFinished)
    {
        TweenPosition tp = o.AddComponent<TweenPosition>();
        tp.from = from;
        tp.to = to;
        tp.eventReceiver = eventReceiver;
        tp.callWhenFinished = callWhenFinished;
        tp.style = style;
        tp.duration = duration;
        tp.Play(true);
        return tp;
    }

    void faster2()
    {
        // Adds 0.01 s every 0.02 s until the period reaches 0.5 s; from 0.1 s that takes 40 steps.
        duration += 0.01f;
        tp1.duration = duration;
        tp2.duration = duration;
        if (duration < 0.5f)
        {
            Invoke("faster2", 0.02f);
        }
        else
        {
            GameObject go1 = tp1.gameObject;
            GameObject go2 = tp2.gameObject;
            // The looping tweens are disabled and removed at once so they cannot move the objects
            // after the landing tweens are added.
            tp1.enabled = false;
            DestroyImmediate(tp1);
            tp2.enabled = false;
            DestroyImmediate(tp2);

            Vector3 to = Vector3.zero;
            // The strip lands ItemIndex rows up and the clone one strip height lower; e.g.
            // ItemIndex 2 with 6 icons puts the strip at 210 and the clone at -420.
            to.y = ItemIndex * vH;
            tp1 = AddTweenPosition(go1, go1.transform.localPosition, to, UITweener.Style.Once, this.gameObject, "_StopMove");
            to = Vector3.zero;
            to.y = vH * (ItemIndex - resourseNum);
            // For ItemIndex 0 the clone goes one strip height above instead of below.
            if (ItemIndex == 0)
            {
                to.y = resourseNum * vH;
            }
            tp2 = AddTweenPosition(go2, go2.transform.localPosition, to, UITweener.Style.Once, null, string.Empty);
        }
    }

    void faster()
    {
        // Shortens the period by duration_minus every duration_delay, then pins it at
        // duration_min.
        if (duration > MParnt.duration_min)
        {
            duration -= MParnt.duration_minus;
            tp1.duration = duration;
            tp2.duration = duration;
            Invoke("faster", MParnt.duration_delay);
        }
        else
        {
            duration = MParnt.duration_min;
            tp1.duration = duration;
            tp2.duration = duration;
        }
    }


    void StartRewardLight()
    {
        Utils.SetActive(tAlpha.gameObject, true);
        tAlpha.eventReceiver = gameObject;
        tAlpha.callWhenFinished = "EndShine";
        tAlpha.Play(true);
    }

    public TweenAlpha tAlpha;
    void EndShine()
    {
        Utils.SetActive(tAlpha.gameObject, false);
    }
}
