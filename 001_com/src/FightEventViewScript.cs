/*
 * Runs the three-reel dice event. OnStartDiceEvent, guarded to run once, hides the intro art,
 * shows the dice, starts every EventTickItem and calls OnStop 1.5 s later, so each reel picks its
 * result and slows down. The reels read their timing from the duration fields and call EndMove as
 * they land. The third call flashes tAlpha; EndShine then shows maxTip when all three results
 * match. CloseView sends the reward request, marks the general on the dungeon map and leaves 3 s
 * later.
 */
using UnityEngine;
using com.think.data.cache.player;
using com.think.scene.dungeonMap;
using com.think.messages;

public class FightEventViewScript : SceneViewer
{
    public EventTickItem[] tickItems;
    public UILabel labelTip;

    public GameObject objReward;

    public TweenAlpha tAlpha;

    //当3种都是相同的情况下
    public GameObject maxTip;

    bool isStart;

    public GameObject objDice;

    public GameObject diceCg;

    /// <summary>
    /// 背景图
    /// </summary>
    public UITexture textureBg;

    public UISprite spriteBackgroundFrame;

    bool isStartDice;

    /// <summary>
    /// Timing read by each EventTickItem: faster shortens by duration_minus every duration_delay
    /// down to duration_min, and faster2 starts after duration_delay.
    /// </summary>
    public float duration_min_fresh = 1.2f;
    public float duration = 1.5f;
    public float duration_min = 0.1f;
    public float duration_minus = 0.1f;
    public float duration_delay = 0.1f;
    public float duration_addition = 0.1f;

    public int General_Id { get; set; }



    void OnStop()
    {
        foreach (EventTickItem item in tickItems)
        {
            item.StopMove();
        }
    }
    int count;
    public void EndMove()
    {
        // Each reel calls this once when it lands, so count reaches 3 when the last of three reels
        // stops.
        count++;
        if (count >= 3)
        {
            Utils.SetActive(tAlpha.gameObject, true);
            tAlpha.eventReceiver = gameObject;
            tAlpha.callWhenFinished = "EndShine";
            tAlpha.Play(true);
        }
    }

    protected override void _OnStart()
    {
        base._OnStart();
    }

    void EndShine()
    {
        Utils.SetActive(tAlpha.gameObject, false);
        Utils.SetActive(maxTip, tickItems[0].ItemIndex == tickItems[1].ItemIndex && tickItems[1].ItemIndex == tickItems[2].ItemIndex);
        Invoke("CloseView", 1.5f);
    }
    
    void CloseView()
    {
        // Results are sent 1-based, so reel index 0 goes out as 1.
        RequestFactory.SendDungeonEventRequest((int)DungeonEventType.DICE_REWARD, GameCache.CurrentDungeonId, General_Id, GameCache.dungeonMapID, true, 0, true, Utils.GetIntData(1, (byte)(tickItems[0].ItemIndex + 1), (byte)(tickItems[1].ItemIndex + 1), (byte)(tickItems[2].ItemIndex + 1)));
        SceneManager.Instance.getSceneViewer<DungeonMapViewScript>(UIDefinition.DUNGEON_MAP).SetDungeonGeneralIsSucc(General_Id);
        Invoke("OnBack", 3);
    }

    void OnStartDiceEvent()
    {
        if (!isStartDice)
        {
            Utils.SetActive(diceCg, false);
            Utils.SetActive(textureBg.gameObject, false);
            Utils.SetActive(spriteBackgroundFrame.gameObject, false);
            Utils.SetActive(objDice, true);

            foreach (EventTickItem item in tickItems)
            {
                item.StartMove();
            }
            Invoke("OnStop", 1.5f);
            isStartDice = true;
        }
    }

    protected override void EndViewTips()
    {
        Invoke("OnBack", 1f);
    }
}
