/*
 * Exit confirmation dialog showing an adviser portrait and tip text chosen by a count. It marks
 * the scene manager as showing an exit dialog on start and clears that flag in OnBack. OnExit
 * sends an exit request with no award list, exits the SDK, saves friend chat logs and quits.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using com.think.manager.chat;
using com.think.data.cache.player;
using com.think.messages;

public class ExitView3 : SceneViewer
{
	public UITexture textureAdviser;
	public UILabel labelAdviserName;
	public UILabel labelDesc;
	
	protected override void _OnStart()
	{
		base._OnStart();
		this.SceneManager.IsExitDialog = true;
	}
	
	public void setExitConfig(ExitAdviserTipConfig exitConfig, int qianDaoCount)
	{
		if( textureAdviser != null )
		{
			// Any exception here, such as an empty config list, is swallowed and leaves the labels
			// unchanged.
			try
			{
				if( exitConfig != null )
				{
					List<ExitAdviserTipConfigItem> list = exitConfig.adviserTipConfigs;
					ExitAdviserTipConfigItem item = list[0];
					// Picks the first entry whose threshold exceeds the count; with thresholds 7
					// and 14 and a count of 9, it picks 14, so daysLeft is 5. If none is above the
					// count, list[0] is kept.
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
					// With no text entry for exactly daysLeft, the last entry's template is used.
					if( templete == null )
					{
						templete = textConfigs[textConfigs.Count - 1].templete;
					}
					// "&" becomes the adviser name and "%" becomes daysLeft.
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
	
	private void OnExit()
	{
		RequestFactory.sendExitGameRequest(null);
        AndroidGameSdk.exitSdk();
		ChatManager.instance.AllFriendChatLogSave();
		Application.Quit();
	}
}
