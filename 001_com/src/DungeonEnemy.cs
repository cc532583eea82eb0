/*
 * One point on the dungeon strip. DungeoFightList sets MParnt, fills it through SetData and marks
 * the current point with IsCurrent and SetEffect. Taps go back to the list's OnFight, and the
 * detail action opens monster information for boss codes.
 */
using System;
using com.think.messages;
using com.think.manager.dialog;
using UnityEngine;

public class DungeonEnemy : MonoBehaviour
{
    public UITexture textureIcon;
    public UISprite spriteIcon;
    public UILabel labelName;

    public GameObject mEffect;

    public DungeoFightList MParnt { get; set; }

    public int pointEvent { get; set; }  // 途经点样式

    public DungeonGeneralModelResponse dResponse { get; set; }

    public Transform currentTip;
	public TweenPosition tweenMove;

    private MoveUpAlphaTip enemyTip = null;

    /// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake()
	{
		// The marker starts hidden until IsCurrent shows it.
		if (tweenMove)
		{
			Utils.SetActive(tweenMove.gameObject, false);
		}
	}

    /// <summary>
    /// 停留状态
    /// </summary>
    /// <param name="isShow"></param>
    public void SetEffect(bool isShow)
    {
        if (mEffect != null) mEffect.SetActive(isShow);
    }

    #region 响应事件
    private void OnSelection()
    {
        MParnt.OnFight(this);
    }

    private void OnDetail()
    {
        // Only codes above 100 open the monster view, which receives the list's award boxes,
        // dungeon name and its parent's response.
        if (pointEvent > 100)
        {
            MonsterInfomationViewer mivs = SceneManager.Instance.loadScene<MonsterInfomationViewer>(60100);
			mivs.SetMonsterData(dResponse, pointEvent, MParnt.Response.AwardBoxList, MParnt.Response.DungeonName, MParnt.MParnt.Response);
        }
    }

    private void DelTalk()
    {
        // Clears the reference so a second call does nothing.
        if (enemyTip != null)
        {
            Utils.SetActive(enemyTip.gameObject, false);
            Destroy(enemyTip.gameObject);
            enemyTip = null;
        }
    }
    #endregion

    internal void SetData(DungeonGeneralModelResponse dm, int eventId)
    {
        dResponse = dm;
        if (labelName != null) labelName.text = dm.GeneralName;
        
        // Codes 1 and 2 pick sprite 20851 or 20850 as 20852 minus the code; codes above 100 load a
        // texture from Look/<code>; other codes leave the icons as they are.
        switch (eventId)
        {
            case 1:
            case 2:
                // 劝降
                int v = 20852-eventId;
                if (spriteIcon != null)
                {
                    Utils.SetActive(spriteIcon.gameObject, true);
                    spriteIcon.spriteName = Convert.ToString(v);
                }
                break;
            default:
                if (eventId > 100 && textureIcon != null)
                {
                    UnityEngine.Object objHero = Resources.Load("Look/" + eventId);
                    if (objHero != null)
                    {
                        Material mat = new Material(Shader.Find("Unlit/Transparent Colored"));
                        mat.mainTexture = objHero as Texture;
                        textureIcon.material = mat;
                    }
                }
                break;
        }

        // Stored after the icons are set and read by the list when a fight starts.
        pointEvent = eventId;
    }

    private AwardBoxRensponse awardResponse;
    public AwardBoxRensponse AwardResponse
    {
        get
        {
            return awardResponse;
        }
        set
        {
            awardResponse = value;

            // Switches the icon to a fixed sprite and moves the icon's parent to (0, -90, 0).
            if (spriteIcon != null)
            {
                spriteIcon.spriteName = "10365";
                spriteIcon.transform.parent.transform.localPosition = new Vector3(0, -90, 0);
            }
        }
    }

    public bool IsCurrent
    {
        set
        {
            bool isCurrent = value;
            // Writes through to dResponse, so SetData must run first.
            dResponse.IsCurrentDungeonGeneral = isCurrent;

            if (tweenMove)
            {
                Utils.SetActive(tweenMove.gameObject, isCurrent);

				// The effect is toggled only when the marker exists.
				if (mEffect != null)
				{
					mEffect.SetActive(isCurrent);
				}
            }
        }
    }
}
