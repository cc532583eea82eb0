/*
 * Shows one point on the dungeon map with its progress through the stages, and starts a fight on
 * the current stage when pressed. Setting ModeList resets the widgets through Init, then sets the
 * progress bar from the stages' models, and only then unlocks the point. Until then, and while the
 * bar animates, isLock makes OnFight2 do nothing. UpdateDungeon swaps in a new stage model, and
 * OpenUpdateSlider animates the bar in 0.01 steps through UpdateSlider, which at the end asks the
 * owning FightGeneralList (mFight) whether this is the last level and whether it needs an info
 * refresh. A fight first checks forces and tokens, then reads PointEvent for the stage to choose
 * between a direct dungeon request and two event scenes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.think.scene.dungeonMap;
using com.think.messages;
using com.think.data.prefab;
using com.think.data.cache;
using com.think.data.cache.player;
using com.think.manager.guide;

public class FightGeneralItem : MonoBehaviour
{
	public UILabel labelName;

    public UISlider sliderGneral;
	public UISprite spritePo;
	public UISprite spriteNameBackground;
	public UIButtonEventScript buttonFight;

    private string generalIcon;
    private string generalName;
    private string oldPointBackgroundName;
    /// <summary>
    /// Material made for the icon; the old one is destroyed before a new one replaces it.
    /// </summary>
    private Material generalIconMaterial;
    //图片隐藏
    public GameObject dungeonItems;

	//boss 关
	public bool isBossPoint = false;

	public FightGeneralList mFight;

	/// <summary>
	/// Texture name under pve/background/ used by LockPoint; PointBackgroundName replaces it.
	/// </summary>
	public string pointBackgroundName = "1050";

	/// <summary>
	/// 关卡id
	/// </summary>
	public int DungeonMapId
	{
		get;
		set;
	}

	/// <summary>
	/// 关卡事件
	/// </summary>
	public int[] PointEvent
	{
		get;
		set;
	}

	/// <summary>
	/// 人物图标
	/// </summary>
	public string GeneralIcon
	{
		get
		{
			return generalIcon;
		}
		set
		{
			generalIcon = value;
			// A null or "0" icon, or a missing texture widget, leaves the icon as it is. Otherwise
			// a new material loads the texture from Look/ plus the icon name, and dungeonItems is
			// shown.
			if (generalIcon != null && !generalIcon.Equals("0") && textureDungeonIcon != null)
			{
				Material mat = new Material(Shader.Find("Unlit/Transparent Colored"));
				mat.mainTexture = Utils.LoadTextureAsResource("Look/" + generalIcon);//图片名字
				if (generalIconMaterial != null) Destroy(generalIconMaterial);
				textureDungeonIcon.material = generalIconMaterial = mat;
				Utils.SetActive(dungeonItems, true);
			}
		}
	}

	/// <summary>
	/// 人物大名
	/// </summary>
	public string GeneralName
	{
		get
		{
			return generalName;
		}
		set
		{
			generalName = value;
			// The value "0" is stored but not shown.
			if (labemGeneralName != null && generalName != null && !generalName.Equals("0"))
			{
				labemGeneralName.text = generalName;
			}
		}
	}

	public string PointBackgroundName
	{
		set
		{
			pointBackgroundName = value;
			// Unlike LockPoint, this shows the background without the grey lock tint.
			if (pointBackgroundName  != null && !pointBackgroundName.Equals("0"))
			{
				SetBackgroundColor(pointBackgroundName, false);
			}
		}
	}

	/// <summary>
	/// Grey tint applied to the background of locked points.
	/// </summary>
	Color lockColor = Color_.GetColor(100,100,100);
	/// <summary>
	/// 关卡是否在移动
	/// </summary>
	/// <value><c>true</c> if this instance is slider move; otherwise, <c>false</c>.</value>
	public bool IsSliderMove {
		get;
		set;
	}

	public string PointName
	{
		set
		{
			if (labelName != null)
			{
				labelName.text = value;
				Utils.SetActive(labelName.gameObject, true);
			}

			if (spriteNameBackground != null)
			{
				Utils.SetActive(spriteNameBackground.gameObject, true);
			}
		}
	}

	UnityEngine.Color[] saveColor;

	public UILabel LabelDungeonState;
	public UITexture textureDungeonIcon;
	public UILabel labemGeneralName;
	public UISprite spriteTaskTarget;
	public UITexture textureBackground;

	int fightNum;

	public GameObject objSaoDang;

	List<DungeonGeneralResponse> modeList;

	public List<DungeonGeneralResponse> ModeList
	{
		get
		{
			return modeList;
		}
		set
		{
			// Init runs before the null check, so a null list still resets the widgets and leaves
			// isLock true.
			Init();
			modeList = value;

			int index = 0;

			if (modeList == null) return;
			// index follows the last stage that has a model: 1 for a model, 2 when that model is
			// current. For four stages with the third current and the fourth without a model, the
			// bar is set to 2/4. With models but none current, it is set to 4/4, the completed
			// state.
			for (int i = 0, j = modeList.Count; i < j; i++)
			{//没有被打过的情况
				if (modeList[i].DungeonGeneralModelResponse != null)
				{
					index = 1;
					if (modeList[i].DungeonGeneralModelResponse.IsCurrentDungeonGeneral)
					{
						index = 2;

						SetSliderValue(i, j);
					}
				}
			}

			if (index == 1)
			{
				SetSliderValue(modeList.Count, modeList.Count);
			}
			isLock = false;
		}
	}

	/// <summary>
	/// 初始化
	/// </summary>
	void Init()
	{
		// Returns the point to its locked, empty state; callers that need it usable set isLock
		// afterwards, as ModeList does.
		sliderValue = 0;
		isLock = true;
		fightNum = 0;
		maxCount = 0;

		if (dungeonItems != null)
		{
			Utils.SetActive(dungeonItems, false);
		}

		if (spriteTaskTarget != null)
		{
			Utils.SetActive(spriteTaskTarget.gameObject, false);
		}

		if (sliderGneral != null)
		{
			sliderGneral.sliderValue = 0;
			Utils.SetActive(sliderGneral.gameObject, false);
		}

		if (spritePo != null)
		{
			Utils.SetActive(spritePo.gameObject, false);
		}

		// The state label is only cleared once a list has been assigned.
		if (modeList != null && LabelDungeonState != null)
		{
			LabelDungeonState.text = string.Empty;
		}

		if (labelName != null)
		{
			Utils.SetActive(labelName.gameObject, false);
		}

		if (spriteNameBackground != null) {
			Utils.SetActive (spriteNameBackground.gameObject, false);
		}

		if (objSaoDang != null)
		{
			Utils.SetActive(objSaoDang, false);
		}
	}

	/// <summary>
	/// 设置关卡背景
	/// </summary>
	/// <param name="imageId"></param>
	/// <param name="isLock"></param>
	void SetBackgroundColor(string imageId, bool isLock)
	{
		Material mat = new Material(Shader.Find("Unlit/Transparent Colored"));
		// From the second call on, the previous background material is destroyed before the new
		// one is assigned.
		if (oldPointBackgroundName != null)
		{
			mat.mainTexture = null;
			Destroy(textureBackground.material);
			textureBackground.material = null;

			saveColor = null;
		}
		oldPointBackgroundName = imageId;
		
		#region 关卡背景 
		Texture2D background = Utils.LoadTextureAsResource("pve/background/" + imageId) as Texture2D;

		mat.mainTexture = background;
		textureBackground.material = mat;
		// isLock here is the parameter, not the field.
		textureBackground.color = (isLock == true ? lockColor : Color.white);
		#endregion
	}

	/// <summary>
	/// 没有开启关卡的情况
	/// </summary>
	public void LockPoint()
	{
		Init();
		SetBackgroundColor(pointBackgroundName, true);
	}

	/// <summary>
	/// 当前可闯关卡
	/// </summary>
	public bool IsCurrentGeneral
	{
		get
		{
			// True when any stage has a current model; false for a null list.
			if (modeList != null)
			{
				foreach (var item in modeList)
				{
					if (item.DungeonGeneralModelResponse != null && item.DungeonGeneralModelResponse.IsCurrentDungeonGeneral)
					{
						return true;
					}
				}
			}
			return false;
		}
	}

	/// <summary>
	/// 更新副本
	/// </summary>
	/// <param name="modeResponse"></param>
	public bool UpdateDungeon(DungeonGeneralModelResponse modeResponse)
	{
		// Replaces the model of the stage with the same General_id and returns whether one was
		// found. If that stage is now current, index 0 writes "0/Count" to the label, while a
		// later index moves the bar to i/Count through SliderValue; for example, i 2 of 5 targets
		// 0.4.
		bool isCurrent = false;
		if (modeList != null)
		{
			for (int i = 0, j = modeList.Count; i < j; i++)
			{
				if (modeList[i].General_id == modeResponse.General_id)
				{
					isCurrent = true;
					modeList[i].DungeonGeneralModelResponse = modeResponse;

					if (modeList[i].DungeonGeneralModelResponse.IsCurrentDungeonGeneral)
					{
						if (i == 0)
						{
							LabelDungeonState.text = (0) + "/" + modeList.Count;
						}
						else
						{
							//添加动画效果
							this.SliderValue = ((float)i / (float)j);
							fightNum = i;
						}
					}
					break;
				}
			}
		}
		return isCurrent;
	}

	float sliderValue = 0f;
	int updateCount;
	int maxCount;
	float updateValue = 0.01f;

	/// <summary>
	/// 关卡进度条
	/// </summary>
	/// <value>The slider value.</value>
	public float SliderValue
	{
		get
		{
			return sliderValue;
		}
		set
		{
			// A new value sets the step sign, sets maxCount to the distance divided by 0.01
			// (truncated), locks the point and closes mFight's fight tip.
			if (sliderValue != value)
			{
				IsSliderMove = true;
					updateValue = value > sliderValue ? 0.01f : -0.01f;//更新关卡的进度
				maxCount = (int)(Mathf.Abs((value - sliderValue)) / 0.01f);
				updateCount = 0;

				InvokeRepeating("UpdateSliderValue", 0f, 0.01f);
				sliderValue = value;
				isLock = true;
				mFight.CloseFightTip(true);
			}
		}
	}

	void UpdateSliderValue()
	{
	}

	void OnFight()
	{
		OnFight2(true);
	}

	bool isLock;

	/// <summary>
	/// 执行挑战
	/// </summary>
	void OnFight2(bool isCheckj)
	{
		// Ignored while locked, that is, before ModeList is set and while the bar animates.
		if (isLock)
		{
			return;
		}

		if (modeList != null)
		{
			bool isCurrentDungeon = false;
			for (int i = 0; i < modeList.Count; i++)
			{
				if (modeList[i].DungeonGeneralModelResponse != null && modeList[i].DungeonGeneralModelResponse.IsCurrentDungeonGeneral)
				{
					isCurrentDungeon = true;
					OperationDungeon(i);
					break;
				}
			}

			// With isCheckj set, no current stage and a model on the last stage, a type 2 request
			// goes out for the last stage.
			if (isCheckj && !isCurrentDungeon && modeList[modeList.Count - 1].DungeonGeneralModelResponse != null)
			{
				SendDungeon(2, GameCache.CurrentDungeonId, modeList[modeList.Count - 1].General_id, GameCache.dungeonMapID, false);
			}
		}
	}

	void OperationDungeon(int dungeonIndex)
	{
		// Zero forces stops with a tip. Zero tokens also sets guide state 60022201 and highlights
		// the token button on the map screen if that screen is open.
		if (Convert.ToInt32(PlayerManager.instance.GetProperty(Property.forces)) == 0)
		{
			SceneManager.Instance.AddTips("兵力不足，无法进入战斗");
			return;
		}

		int tokem = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.token));
		if (tokem == 0)
		{
			GuideManager.instance.setFunctionState(60022201, 3, 1.5f, true);
			SceneManager.Instance.AddTips("军令不足，无法进入战斗");
			DungeonMapViewScript dmv = SceneManager.Instance.getSceneViewer<DungeonMapViewScript>(UIDefinition.DUNGEON_MAP);
			if (dmv)
			{
				SceneManager.Instance.createHighLight(dmv.SceneId, dmv.buttonJunLing.transform, 1, 0, 3f, 1f);
			}
			return;
		}

		// PointEvent is indexed by stage. Null or 0 sends a type 2 dungeon request, 1 opens scene
		// 60219 with the stage's general id, and 2 opens scene 60218 with its model after setting
		// the entry to 999, so a later press on that stage matches none of these cases.
		if (PointEvent == null || PointEvent[dungeonIndex] == 0)
		{
			SendDungeon(2, GameCache.CurrentDungeonId, modeList[dungeonIndex].General_id, GameCache.dungeonMapID, false);
		}
		else if (PointEvent[dungeonIndex] == 1)
		{
			SceneManager.Instance.loadScene<FightEventViewScript>(60219).General_Id = modeList[dungeonIndex].General_id;
		}
        else if (PointEvent[dungeonIndex] == 2) {
			PointEvent[dungeonIndex] = 999;
            SceneManager.Instance.loadScene<FightEventMoraViewScript>(60218).ModeResponse = modeList[dungeonIndex].DungeonGeneralModelResponse;
        }
		// Reached after every event branch, so buttonGo is hidden even when the entry matched none
		// of them.
		Utils.SetActive(mFight.buttonGo.gameObject, false);
	}

	void SendDungeon(byte dungeonType, int dungeonId, int generalId, int dungeonMapID, bool ischecked)
	{
		RequestFactory.SendDungeonRequest(dungeonType, dungeonId, generalId, dungeonMapID, ischecked, 0,true);
	}

	/// <summary>
	/// 点击自动gj按钮
	/// </summary>
	void UpAutoFight()
	{
		// Only boss points open the auto-fight scene, with the last stage's model.
		if (isBossPoint)
		{
			SceneManager.Instance.loadScene<DungeonAutoFightViewScript>(60217).Response = modeList[modeList.Count - 1].DungeonGeneralModelResponse;
		}
	}

	public void SetSliderValue(int m_fightNum, int m_maxNum)
	{
		//m_maxNum为进度条的最大值
		if (m_fightNum < 0 || m_maxNum < 0)
		{
			Debug.Log("error!");
			return;
		}

		if (sliderGneral != null && m_maxNum != 0)
		{
			Utils.SetActive(sliderGneral.gameObject, true);
			sliderGneral.sliderValue = (float)m_fightNum / (float)m_maxNum;

			if (LabelDungeonState != null)
			{
				LabelDungeonState.text = m_fightNum + "/" + m_maxNum;
				fightNum = m_fightNum;
				if (fightNum == m_maxNum)
				{
					if (spritePo != null)
					{//显示进度完成
						Utils.SetActive(spritePo.gameObject, true);
					}

					if (objSaoDang != null)
					{
						Utils.SetActive(objSaoDang.gameObject, true);
					}

					LabelDungeonState.text = string.Empty;
					Utils.SetActive(sliderGneral.gameObject, false);
				}
			}
		}
	}

	/// <summary>
	/// 显示：完成动画
	/// </summary>
	/// <param name="m_oldNum"></param>
	/// <param name="m_newNum"></param>
	/// <param name="m_maxNum"></param>
	public void OpenUpdateSlider(int m_oldNum, int m_newNum, int m_maxNum)
	{
		// Counts must lie between 0 and m_maxNum, and the max must be positive. oldV only sets the
		// direction and step count; the bar moves from its present value. For example, 2 to 3 of 4
		// gives 0.25 / 0.01, truncated, ticks 0.04 seconds apart.
		if (m_oldNum < 0 || m_newNum < 0 || m_maxNum <= 0 || m_oldNum > m_maxNum || m_newNum > m_maxNum)
		{
			Debug.Log("error!");
			return;
		}

		if (sliderGneral != null)
		{
			float oldV = (float)m_oldNum / (float)m_maxNum;
			float newV = (float)m_newNum / (float)m_maxNum;

			IsSliderMove = true;
			isLock = true;

			updateValue = newV > oldV ? 0.01f : -0.01f;//更新关卡的进度
			maxCount = (int)(Mathf.Abs((newV - oldV)) / 0.01f);

			updateCount = 0;

			sliderValue = newV;
			fightNum = m_newNum;

			mFight.CloseFightTip(true);
			Utils.SetActive(sliderGneral.gameObject, true);
			InvokeRepeating("UpdateSlider", 0f, 0.04f);
		}
	}

	public void OpenUpdateSlider()
	{//默认修改
		// Advances one stage from fightNum; needs ModeList set, since it reads modeList.Count.
		OpenUpdateSlider(fightNum, fightNum + 1, modeList.Count);
	}

	/// <summary>
	/// 更新进度
	/// </summary>
	void UpdateSlider()
	{
		// Each tick moves the bar one step. After maxCount ticks it stops repeating, writes the
		// count, and shows the completed state if mFight reports the last level. It then unlocks
		// the point and refreshes mFight's info when mFight asks for it.
		sliderGneral.sliderValue += updateValue;//更新关卡的进度
		updateCount++;

		if (updateCount >= maxCount)
		{
			CancelInvoke("UpdateSlider");

			LabelDungeonState.text = fightNum + "/" + modeList.Count;

			if (mFight.IsLastGeneralLevel())
			{
				if (spritePo != null)
				{//显示进度完成
					Utils.SetActive(spritePo.gameObject, true);
				}

				if (objSaoDang != null)
				{
					Utils.SetActive(objSaoDang.gameObject, true);
				}

				LabelDungeonState.text = string.Empty;
				Utils.SetActive(sliderGneral.gameObject, false);
			}
			IsSliderMove = false;
			isLock = false;

			if (mFight.NeedUpdateInfo)
			{
				mFight.UpdateGeneralShowInfo(false);
			}
		}
	}

    public bool IsBeatAllGeneral() {
        // True once fightNum reaches the stage count; false for a null list.
        if (modeList != null && fightNum >= modeList.Count)
        {
            return true;
        }
        return false;
    }

	/// <summary>
	/// 判断该挑战点的任务是首要任务
	/// </summary>
	/// <param name="m_open"></param>
	public void ShowTaskTip(bool m_open)
	{
		// Toggles the task target mark only when that sprite exists.
		if (spriteTaskTarget != null)
		{//有首要目标
			Utils.SetActive(spriteTaskTarget.gameObject, m_open);
		}
	}
}
