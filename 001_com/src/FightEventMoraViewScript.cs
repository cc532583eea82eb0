/*
 * Runs a three-choice Mora round against the general named in ModeResponse. StartMore shows the
 * board and starts two loops: a ten-second countdown (OnUpdateMoreTime) and a poll
 * (OnUpdateMoreTime2). The player's key arrives through OnMore; if time runs out, a highlight
 * steps across the three choices and settles on one instead. SelectionMore fixes the player's
 * choice and rolls the outcome sussIndex. Mora derives the monster's choice from both, and EndMore
 * shows the result. OnEndMore then sends the reward request for outcome 0, leaves with the back
 * request for 1, or resets for another round on 2.
 */
using UnityEngine;
using com.think.data.cache.player;
using com.think.scene.dungeonMap;
using com.think.messages;

public class FightEventMoraViewScript : SceneViewer
{
    public UISprite spriteRewardIcon;
    public TweenPosition[] pMore;
    public TweenRotation[] rMore;
    public UISprite[] spriteMore;
    public UISprite spriteMoreResult;

    public TweenScale tSMoreResult;

    Transform tMore_p;
    Transform tMore_m;

    public GameObject objMora;
    public ActiveTweenGroup[] groupTip;

    public UISprite spriteAutoSelection;

    public UILabel labelMoreTime;
    public UISprite spriteTime;

    public UITexture texturePlayer;
    public UILabel labelPlayerName;
    public UILabel labelMonsterName;

    void Awake()
    {
        tMore_p = spriteMore[0].transform;
        tMore_m = spriteMore[1].transform;
        // The shake tweens' configured duration becomes the poll period and the normal shake
        // duration.
        moreDurationTime = pMore[0].duration;
        // Exist reports whether this has been set, which points it at the last view that woke.
        Instance = this;
    }

    /// <summary>
    /// Highlight steps taken so far and the random step count for the auto selection.
    /// </summary>
    int moveCount;
    int maxMoveCount;
    /// <summary>
    /// Set once the auto selection starts; from then on OnMore ignores keys.
    /// </summary>
    bool isAutoMore;
    public static FightEventMoraViewScript Instance;

    public static bool Exist
    {
        get
        {
            return Instance != null;
        }
    }

    void OnUpdateMoreTime()
    {
        // Counts down once a second; at zero the auto selection starts with GetRand(12, 21) steps.
        if (moreTime > 0)
        {
            moreTime--;
            labelMoreTime.text = System.Convert.ToString(moreTime);
            Invoke("OnUpdateMoreTime", 1);
        }
        else
        {
            labelMoreTime.text = string.Empty;
            Utils.SetActive(spriteAutoSelection.gameObject, true);
            maxMoveCount = Utils.GetRand(12, 21);
            vMove = spriteAutoSelection.transform.localPosition;
            isAutoMore = true;
            Invoke("OnUpdateMoreSelection", selectionDelay);
        }
    }

    /// <summary>
    /// Number of draws that produced outcome 2; nothing in this class resets it.
    /// </summary>
    int sussCount;
    protected override void _OnStart()
    {
        base._OnStart();
        // The player portrait gets its own material whose texture is Login/Player-<icon>, loaded
        // as a resource.
        Material newMat = new Material(Shader.Find("Unlit/Transparent Colored"));
        string pIcon = System.Convert.ToString(PlayerManager.instance.Icon);
        Object o = Utils.LoadTextureAsResource("Login/Player-" + pIcon);
        Texture2D tPlayerIcon = o as Texture2D;
        newMat.mainTexture = tPlayerIcon;
        texturePlayer.material = newMat;

        if (GameCache.playAduio)
        {
            AudioClip clip = SceneManager.Instance.loadAudioClip(10);
            if (clip != null)
            {
                NGUITools.PlaySound(clip, 1f, 1f);
            }
        }
    }

    /// <summary>
    /// Delay between highlight steps; it grows by 0.01 s per step so the highlight slows, and
    /// ResetMore puts it back to 0.05 s.
    /// </summary>
    float selectionDelay = 0.05f;


    Vector3 vMove = Vector3.zero;

    void OnUpdateMoreSelection()
    {
        if (moveCount++ < maxMoveCount)
        {
            selectionDelay += 0.01f;
            // The position cycles through 0, 151 and -151 for moveCount 1, 2 and 3; choice index k
            // sits at x = 151 * (k - 2).
            vMove.x = 151 * ((moveCount % 3) - 1);
            spriteAutoSelection.transform.localPosition = vMove;
            Invoke("OnUpdateMoreSelection", selectionDelay);
        }
        else
        {
            // moveCount is one past the last step here, so this picks the choice under the last
            // highlight; e.g. 12 steps end on x = -151 and select index 1.
            SelectionMore(((moveCount - 1) % 3) + 1);
        }
    }

    /// <summary>
    /// The player's choice, from 1 to 3, or -1 until one is made.
    /// </summary>
    int moreKeyIndex = -1;

    /// <summary>
    /// The round's outcome is 0 or 1, or 2 when GetRand(0, 100) returns 11; -1 means no choice has
    /// been made yet.
    /// </summary>
    int sussIndex = -1;


    void SelectionMore(int index)
    {
        // Only the first choice of a round counts; ResetMore sets sussIndex back to -1.
        if (sussIndex == -1)
        {
            sussIndex = Utils.GetRand(0, 1);
            if (Utils.GetRand(0, 100) == 11)
            {
                sussIndex = 2;
            }

            if (sussIndex == 2)
            {
                sussCount++;
            }

            // From the third outcome-2 draw onward, every draw is re-rolled to 0 or 1.
            if (sussCount >= 3)
            {
                sussIndex = Utils.GetRand(0, 1);
            }
            moreKeyIndex = index;
            vMove.x = 151 * ((moreKeyIndex - 1) % 3 - 1);
            spriteAutoSelection.transform.localPosition = vMove;
            Utils.SetActive(spriteAutoSelection.gameObject, true);
        }
    }

    void Mora()
    {
        // The monster's choice depends on the outcome. For outcome 0, player 1 gives 3, 2 gives 1
        // and 3 gives 2. For outcome 1, player 1 gives 2, 2 gives 3 and 3 gives 1. For outcome 2
        // it equals the player's choice.
        playerMoraIndex = moreKeyIndex;
        switch (playerMoraIndex)
        {
            case 1:
                monsterMoraIndex = sussIndex == 0 ? 3 : 2;
                break;
            case 2:
                monsterMoraIndex = sussIndex == 0 ? 1 : 3;
                break;
            case 3:
                monsterMoraIndex = sussIndex == 0 ? 2 : 1;
                break;
        }

        if (sussIndex == 2)
        {
            monsterMoraIndex = playerMoraIndex;
        }

        CancelInvoke("ResetMoreStart");
        // On an odd poll count the shake stops now and restarts after moreWaitTime. On an even
        // count it stops after moreDurationTime and restarts after moreWaitTime + 2 *
        // moreDurationTime, e.g. 0.1 + 0.6 = 0.7 s with a 0.3 s duration.
        if (moreCount % 2 == 1)
        {
            ResetMoreStop();
            Invoke("ResetMoreStart", moreWaitTime);
        }
        else
        {
            CancelInvoke("ResetMoreStop");
            Invoke("ResetMoreStop", moreDurationTime);
            Invoke("ResetMoreStart", moreWaitTime + (moreDurationTime * 2));
        }
    }

    void ResetMoreStop()
    {
        pMore[0].enabled = pMore[1].enabled = rMore[0].enabled = rMore[1].enabled = false;
    }

    void ResetMoreStart()
    {
        pMore[0].enabled = pMore[1].enabled = rMore[0].enabled = rMore[1].enabled = true;
        // The shake restarts with the short moreDuntion period, and EndMore runs once that period
        // ends.
        pMore[0].duration = pMore[1].duration = rMore[0].duration = rMore[1].duration = moreDuntion;
        CancelInvoke("EndMore");
        Invoke("EndMore", moreDuntion);
    }

    void OnMore(int keyEvent)
    {
        // Keys are ignored once the auto selection has begun; otherwise the countdown and
        // highlight stop and the key's index becomes the choice.
        if (!isAutoMore)
        {
            CancelInvoke("OnUpdateMoreSelection");
            CancelInvoke("OnUpdateMoreTime");
            Utils.SetActive(labelMoreTime.gameObject, false);
            Utils.SetActive(spriteTime.gameObject, false);
            SelectionMore(keyEvent);
        }
    }

    int playerMoraIndex = -1;
    int monsterMoraIndex = -1;

    string[] moreName = new string[] { "10644", "10645", "10646" };

    void EndMore()
    {
        pMore[0].enabled = pMore[1].enabled = rMore[0].enabled = rMore[1].enabled = false;

        // Both indices must be 1 to 3 here, because the name table is zero-based.
        spriteMore[0].spriteName = moreName[playerMoraIndex - 1];
        spriteMore[1].spriteName = moreName[monsterMoraIndex - 1];
        // The result sprite's name is 10647 plus the outcome.
        spriteMoreResult.spriteName = string.Empty + (10647 + sussIndex);
        Utils.SetActive(spriteMoreResult.gameObject, true);
        tSMoreResult.Play(true);

        CancelInvoke("OnEndMore");
        Invoke("OnEndMore", 1.6f);
    }

    public DungeonGeneralModelResponse ModeResponse
    {
        set
        {
            // Fills both names and picks a 1-based rewardIndex among the dice icons; OnEndMore
            // reads modeResponse and rewardIndex, so this must be set before the round ends.
            modeResponse = value;

            labelMonsterName.text = modeResponse.GeneralName;
            labelPlayerName.text = System.Convert.ToString(PlayerManager.instance.GetProperty(Property.userName));

            rewardIndex = (byte)Utils.GetRand(1, EventManager.instance.GetDiceIcon.Length);
            spriteRewardIcon.spriteName = EventManager.instance.GetDiceIcon[rewardIndex - 1];
            Utils.SetActive(spriteRewardIcon.gameObject, true);
        }
    }

    int moreTime = 10;

    void OnEndMore()
    {
        if (sussIndex == 0)
        {
            // Outcome 0 claims the reward with rewardIndex, marks the general on the dungeon map
            // and leaves after 5 s.
            RequestFactory.SendDungeonEventRequest((int)DungeonEventType.DICE_REWARD, GameCache.CurrentDungeonId, modeResponse.General_id, GameCache.dungeonMapID, true, 0, true, Utils.GetIntData(2, rewardIndex, 0, 0));
            //向dungoenmap发送信息
            SceneManager.Instance.getSceneViewer<DungeonMapViewScript>(UIDefinition.DUNGEON_MAP).SetDungeonGeneralIsSucc(modeResponse.General_id);
            Invoke("OnBack", 5);
        }
        else if (sussIndex == 1)
        {
            // Outcome 1 leaves at once and sends the back request.
            OnBack();
            RequestFactory.SendDungeonRequest((int)DungeonflowType.BACK_DUNGEON_GENEAL, GameCache.CurrentDungeonId, modeResponse.General_id, GameCache.dungeonMapID, false, 0, true);
        }
        else if (sussIndex == 2)
        {
            // Outcome 2 plays the result scale backwards, and ResetMore runs when it finishes.
            tSMoreResult.eventReceiver = gameObject;
            tSMoreResult.callWhenFinished = "ResetMore";
            tSMoreResult.Play(false);
        }
    }

    void ResetMore(TweenScale ts)
    {
        // Clears the callback so later plays of tSMoreResult do not reset the round again.
        ts.eventReceiver = null;
        ts.callWhenFinished = null;
        pMore[0].enabled = pMore[1].enabled = rMore[0].enabled = rMore[1].enabled = true;
        pMore[0].duration = pMore[1].duration = rMore[0].duration = rMore[1].duration = moreDurationTime;
        spriteMore[0].spriteName = moreName[2];
        spriteMore[1].spriteName = moreName[2];
        moreTime = 10;
        labelMoreTime.text = System.Convert.ToString(moreTime);
        Utils.SetActive(labelMoreTime.gameObject, true);
        isAutoMore = false;
        Utils.SetActive(spriteAutoSelection.gameObject, false);
        selectionDelay = 0.05f;
        moveCount = 0;
        sussIndex = -1;
        // Called directly, so the countdown ticks at once and shows 9 rather than 10.
        OnUpdateMoreTime();
        moreCount = 0;
        Invoke("OnUpdateMoreTime2", moreDurationTime);
    }

    void OnPlayerMoveEnd(TweenPosition tw)
    {
        // Tween callback; the board appears 0.5 s after the player's move tween ends.
        Invoke("StartMore", 0.5f);
    }

    protected override void EndViewTips()
    {
        Invoke("OnBack", 0.5f);
    }

    public override void OnBack()
    {
        // Cancels any OnBack still scheduled by OnEndMore or EndViewTips so it does not run a
        // second time.
        CancelInvoke("OnBack");
		base.OnBack();
	}

    void StartMore()
    {
        Utils.SetActive(objMora, true);
        Invoke("OnUpdateMoreTime", 1);
        Invoke("OnUpdateMoreTime2", moreDurationTime);
    }

    float moreDurationTime = 0.3f;
    float moreWaitTime = 0.1f;
    float moreDuntion = 0.1f;

    byte rewardIndex = 0;

    int moreCount = 0;

    DungeonGeneralModelResponse modeResponse;

    void OnUpdateMoreTime2()
    {
        // Polls every moreDurationTime until a choice exists; the parity of moreCount picks the
        // stop timing in Mora.
        moreCount++;
        if (sussIndex != -1)
        {
            Mora();
        }
        else
        {
            Invoke("OnUpdateMoreTime2", moreDurationTime);
        }
    }
}
