/*
 * Holds the exit-dialog config classes, filled by LitJson, and the main exit dialog. setExitConfig
 * caches the config and fills the adviser tip. The Response setter loads the config if none is
 * cached, derives the pick limit checkedNum from VIP level and shows reward rows. Each row reports
 * checkbox changes to SelectionAward, which keeps awardIds within that limit. OnExit sends
 * awardIds with the exit request, so Response must be set before any selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LitJson;
using UnityEngine;
using com.think.data.cache.player;
using com.think.manager.chat;
using com.think.messages;


/// <summary>
/// adviserQianDaoCount is the count threshold that selects this entry; adviserImage names a texture
/// under "guide/".
/// </summary>
public class ExitAdviserTipConfigItem
{
	public string adviserName { get; set;}
	public int adviserImage { get; set; }
	public int adviserQianDaoCount { get; set;}
}

/// <summary>
/// Tip template looked up by days left, where "&amp;" and "%" are placeholders.
/// </summary>
public class ExitAdviserTipTextConfigItem
{
	public int days { get; set;}
	public string templete { get; set;}
}
/// <summary>
/// Exit adviser tip config.
/// </summary>
public class ExitAdviserTipConfig
{
	public string version { get; set;}
	public List<ExitAdviserTipConfigItem> adviserTipConfigs { get; set;}
	public List<ExitAdviserTipTextConfigItem> adviserTipTextConfigs { get; set;}
	/// <summary>
	/// exitAwardVipLv and exitAwardNum are parallel comma-separated lists read by position in the
	/// Response setter.
	/// </summary>
	public string exitAwardVipLv { get; set;}
	public string exitAwardNum { get; set;}
	public string exitAwardInfo { get; set;}
}
/// <summary>
/// Exit view script.
/// </summary>
public class ExitViewScript : SceneViewer
{
	/// <summary>
	/// UITexture 顾问头像展示组件
	/// </summary>
	public UITexture textureAdviser;
	/// <summary>
	/// UILabel 顾问名字展示组件
	/// </summary>
	public UILabel labelAdviserName;
	/// <summary>
	/// UILabel 顾问文本展示组件
	/// </summary>
	public UILabel labelDesc;
	/// <summary>
	/// UILabel 奖励信息展示组件
	/// </summary>
	public UILabel labelViewInfo;
	/// <summary>
	/// UI物体 签到文本信息
	/// </summary>
	public GameObject objQianDao;
	/// <summary>
	/// UI物体 强制奖励推荐
	/// </summary>
	public GameObject objForce;
	/// <summary>
	/// UISprite 退出按钮图片
	/// </summary>
	public UISprite spriteExitButtonBackground;
	/// <summary>
	/// ExitAwardItem 退出奖励组件
	/// </summary>
	public ExitAwardItem[] Awards;
	/// <summary>
	/// Set by setExitConfig, or loaded from the "ExitConfig" text when Response arrives first.
	/// </summary>
	private ExitAdviserTipConfig tempExitConfig;
	/// <summary>
	/// Award ids the player has picked; sent with the exit request.
	/// </summary>
	private List<int> awardIds = new List<int>();
	private string tip = "请至少放弃一项再继续选择";
	private string tip2 = "[ff0000]请再选择&项再退出";
	protected override void _OnAwake()
	{
		base._OnAwake();
		// Every slot stays hidden until Response fills it.
		for (int i=0, len=Awards.Length; i<len; i++)
		{
			Utils.SetActive(Awards[i].gameObject, false);
		}
		Utils.SetActive(objQianDao, false);
	}
	
	protected override void _OnStart()
	{
		base._OnStart();
		this.SceneManager.IsExitDialog = true;
	}
	
	/// <summary>
	/// 设置顾问与推荐退出
	/// </summary>
	/// <param name='exitConfig'>
	/// Exit configuration.
	/// </param>
	/// <param name='qianDaoCount'>
	/// Qian dao count.
	/// </param>
	public void setExitConfig(ExitAdviserTipConfig exitConfig, int qianDaoCount)
	{
		// 显示签到组件
		if( objQianDao != null )
		{
			Utils.SetActive(objQianDao, true);
		}
		
		if( objForce != null )
		{
			// Only x is reset; y and z keep their prefab values.
			Vector3 vForce = objForce.transform.localPosition;
			vForce.x = 0;
			objForce.transform.localPosition = vForce;
		}
		
		this.tempExitConfig = exitConfig;
		if( textureAdviser != null )
		{
			try
			{
				if( exitConfig != null )
				{
					List<ExitAdviserTipConfigItem> list = exitConfig.adviserTipConfigs;
					ExitAdviserTipConfigItem item = list[0];
					// Same pick as the first entry above the count, with list[0] as the fallback;
					// count 9 against thresholds 7 and 14 gives 14, so daysLeft is 5.
					for( int i=0, len=list.Count; i<len; i++ )
					{
						if( qianDaoCount < list[i].adviserQianDaoCount )
						{
							item = list[i];
							break;
						}
					}
					int daysLeft = item.adviserQianDaoCount - qianDaoCount;
					List<ExitAdviserTipTextConfigItem> textConfigs = exitConfig.adviserTipTextConfigs;
					string templete = null;
					for( int i=0, len=textConfigs.Count; i<len; i++ )
					{
						if( textConfigs[i].days == daysLeft )
						{
							templete = textConfigs[i].templete;
							break;
						}
					}
					// Falls back to the last template when no entry matches daysLeft exactly.
					if( templete == null )
					{
						templete = textConfigs[textConfigs.Count - 1].templete;
					}
					templete = templete.Replace("&", item.adviserName);
					if( templete.IndexOf('%') != -1 )
					{
						templete = templete.Replace("%", Convert.ToString(daysLeft));
					}
					labelDesc.text = templete;
					labelAdviserName.text = item.adviserName;
					
					Material mat = new Material(Shader.Find("Unlit/Transparent Colored"));
					Texture2D adviserTexture=Utils.LoadTextureAsResource("guide/" + item.adviserImage) as Texture2D;
					mat.mainTexture=adviserTexture;
					textureAdviser.material = mat;
				}
			}
			catch( Exception )
			{
			}
		}
	}

	public override void OnBack()
	{
		base.OnBack();
		this.SceneManager.IsExitDialog = false;
	}
	
	public MorrowAwardListResponse Response
	{
		set
		{
			var response = value;
			this.response = response;
			// A new reward list drops earlier picks.
			awardIds.Clear();
			if (tempExitConfig == null)
			{
				String exitConfigStr = global::SceneManager.Instance.versionController.loadText("ExitConfig");
				tempExitConfig = JsonMapper.ToObject<ExitAdviserTipConfig>(exitConfigStr);
			}
			// VIP thresholds must ascend, because the loop stops at the first one not reached.
			// Example: levels "0,3,6", nums "1,2,3" and VIP 4 set checkedNum to 1, then to 2, then
			// stop at 6, so the result is 2. Below the first level, checkedNum keeps its previous
			// value.
			string[] exitAwardVipLvArr = tempExitConfig.exitAwardVipLv.Trim().Split(',');
			string[] exitAwardNumArr = tempExitConfig.exitAwardNum.Trim().Split(',');
			this.labelViewInfo.text = tempExitConfig.exitAwardInfo;
			int vipLevel = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.vipLvl));
			for (int i = 0, len = exitAwardVipLvArr.Length; i < len; i++)
			{
				int awardVipLv = int.Parse(exitAwardVipLvArr[i]);
				if (vipLevel < awardVipLv)
				{
					break;
				}
				checkedNum = int.Parse(exitAwardNumArr[i]);
			}
			if (response.__isset.resourceList)
			{
				// Shows at most as many rows as there are slots.
				for (int i = 0, n = 0, total = response.ResourceList.Count, len = Awards.Length; i < total && n < len; i++,n++)
				{
                        Utils.SetActive(Awards[i].gameObject, true);
                        Awards[i].Response = response.ResourceList[i];
                    // With fewer than two picks allowed, all rows share this root, so NGUI treats
                    // their checkboxes as one radio group.
                    if (checkedNum < 2)
                    {
                        Awards[i].checkbox.radioButtonRoot = this.gameObject.transform;
                    }
				}
			}
		}
	}
	
	private MorrowAwardListResponse response;
	private int checkedNum;
	
	/// <summary>
	/// Called when user select exit view script.
	/// </summary>
	private void OnExit()
	{
        // With the SDK exit UI, chat logs are not saved and Application.Quit is not called here.
        if(GameInfo.instance.UseSdkExitUI)
        {
            RequestFactory.sendExitGameRequest(awardIds);
            AndroidGameSdk.exitSdk();
        }
        else
        {
            ChatManager.instance.AllFriendChatLogSave();
            RequestFactory.sendExitGameRequest(awardIds);
            AndroidGameSdk.exitSdk();
            Application.Quit();
        }
	}
	
	internal void SelectionAward(ExitAwardItem exitAwardItem,  bool isActivate)
	{
		//是点击选择活动的
		if( isActivate )
		{
			// Accepts picks while fewer than checkedNum are held.
			if( awardIds.Count < checkedNum ) //awardids.Count表示现在已经选中了的奖励数量; checkedNum表示选择什么奖励的次数权限，不定为1
			{
				awardIds.Add(exitAwardItem.Response.Award_id);
				exitAwardItem.SetSelectionState(true);
			}
			else if( checkedNum == 1 ) //如果前面的条件不满足，并且选择的奖励次数权限为1
			{
				//设置为1的时候会使awardIds里面只有1个id
				awardIds[0] = exitAwardItem.Response.Award_id;//把最后一次选择到的放进awareIds
				// With a limit of 1, awardIds already holds one id, so the new pick replaces it
				// and only the matching row stays highlighted.
				for( int i=0,len=Awards.Length; i<len; i++ )//取消选择其他的
				{
					if( Awards[i].Response != null )
					{
						if( Awards[i].Response.Award_id != exitAwardItem.Response.Award_id )
						{
							Awards[i].SetSelectionState(false); //反向把当前查到的奖励的关注度改成false
						}
						else
						{
							Awards[i].SetSelectionState(true); //如果查到是最后选择的那个，把关注度改成true
						}
					}
				}
				
			}
			else
			{
				//不能选超过
				//选择操作作废，强制把那个已经选中的框关掉
				exitAwardItem.checkbox.isChecked = false;
				//进行提示
				AddViewTip(Param.OTHER_Tip2, this.gameObject, tip);
				// Returning here skips the exit-button sprite update, since the count did not
				// change.
				return;
			}
		}
		else
		{
			//这个是关掉一个按钮做的事情，如果再去掉到这个项，设置关注度为false
			if( exitAwardItem.Response != null )
			{
				// Unchecking removes this row's id and fades its highlight.
				awardIds.Remove(exitAwardItem.Response.Award_id);
			}
			exitAwardItem.SetSelectionState(false);
		}
		// The button sprite compares the pick count with the server's CheckedNum, not with the
		// local checkedNum.
		spriteExitButtonBackground.spriteName = awardIds.Count < response.CheckedNum ? "20752" : "20751";
	}
	
}
