/*
 * Hosts a run of guide steps. Each GuideItem assigned through the GuideItem property is turned, by
 * its type, into a component view and kept in a list. When a view finishes it calls OnNext, which
 * records the step type, drops any view waiting on that step and hands the item to GuideManager.
 * It closes the scene once no views remain. IsSkipDialog on the scene manager stays set while the
 * scene is open, and the receiver and function name tell the caller when the guide ends.
 */
using UnityEngine;

using com.think.messages;
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.data.cache.general;
using com.think.data.prefab;

/// <summary>
/// 新手引导使用 lastGuideView类型  scene
/// </summary>
public class GuideSceneViewScript : SceneViewer
{
	public UIButtonEventScript btn;

	public OprationResponse Response { 
		set {
		}
	}

    public com.think.manager.guide.GuideItem GuideItem
    {
        set {
            AddOprationResponse(value);
		}
	}
	
	/// <summary>
	/// The message sent to OnBackEventReceiver when the guide closes, unless FunctionName replaces
	/// it.
	/// </summary>
	private string functionName = "OnGuideBack";
	
	public GameObject OnBackEventReceiver { get; set; }

	public string FunctionName {
		set {
			functionName = value;
		}
	}

	System.Collections.Generic.List<GuideComponentView> gcvs;
	GameObject extraGameObject;
	/// <summary>
	/// The type of the last finished step; a value of 5 or 6 makes the next dialog skip its
	/// slide-in.
	/// </summary>
	byte lastGuideType;

	/// <summary>
	/// When set, OnNext closes the scene before passing the step on and leaves it to GuideManager
	/// whether to notify the receiver.
	/// </summary>
	private bool mIsOut = false;
	public bool IsOut {
		set {
			mIsOut = value;
		}
	}

	protected override void _OnStart(){
		base._OnStart ();
		SceneManager.Instance.IsSkipDialog = true;
	}

	protected override void _OnDestroy(){
		base._OnDestroy ();
		SceneManager.Instance.IsSkipDialog = false;
	}
	
    private void AddOprationResponse(com.think.manager.guide.GuideItem response)
    {
		if (gcvs == null) {
			gcvs = new List<GuideComponentView>(5);
		}
		// Placeholder tokens in the message are replaced with the player's user name and the first
		// general's name.
		if (response.Message.IndexOf ("%&^", 0) != -1) {
			response.Message = response.Message.Replace ("%&^", System.Convert.ToString (
				PlayerManager.instance.GetProperty(Property.userName)
			));
		}
		if (response.Message.IndexOf ("^&%", 0) != -1) {
			response.Message = response.Message.Replace ("^&%", GeneralManager.instance.GetGeneralByIdFromSixSecond(GameCache.FirstGeneralId).generalName);
		}
		switch (response.Type)
		{

		case 5:
			// Icons from 20000 choose the image-style prefab and other icons the standard one.
			// Icon 0 is replaced by the first general's icon and Icon 1 by that general's image,
			// which also forces the image prefab.
			bool hdi2 = response.Icon >= 20000;
			bool hdi = response.Postion == 4;
			if(response.Icon == 0){
				response.Icon = GeneralManager.instance.GetGeneralByIdFromSixSecond(GameCache.FirstGeneralId).generalIcon;
			}else if(response.Icon == 1){
				hdi2 = true;
				response.Icon = GeneralManager.instance.GetGeneralByIdFromSixSecond(GameCache.FirstGeneralId).generalImage;
			}
			// Position 4 and the icon style together pick one of four prefabs. For example, Icon
			// 25000 with Postion 4 gives 6009, and Icon 12000 with Postion 2 gives 6008.
			GameObject gdvgo = Utils.getInst (ComponentParents[3].gameObject, PrefabComponentManager.instance.GetPrefabComponent (hdi2 ? (hdi ? 6009 : 6010) : (hdi ? 6007 : 6008)));
			GuideComponentView gdv = gdvgo.GetComponent<GuideComponentView>();
			if(gdv != null){
				// The cast assumes that the dialog prefab carries a GuideDialogView.
				if(lastGuideType == 5 || lastGuideType == 6){
					((GuideDialogView)gdv).IsSameLast = true;
				}
				gdv.ParentViewer = this;
				gdv.Response = response;
				gcvs.Add(gdv);
			}	
			break;
		case 6:
			// A dialog spoken by the player: the icon is the player's own, and the standard prefab
			// is chosen by whether the position is 4.
			response.Icon = PlayerManager.instance.Icon;
			bool mdi = response.Postion == 4;
			GameObject vgo = Utils.getInst (ComponentParents[3].gameObject, PrefabComponentManager.instance.GetPrefabComponent (mdi ? 6007 : 6008));
                GuideComponentView gv = vgo.GetComponent<GuideComponentView>();
			if(gv != null){
				if(lastGuideType == 5 || lastGuideType == 6){
					((GuideDialogView)gv).IsSameLast = true;
				}
				gv.ParentViewer = this;
				gv.Response = response;
				gcvs.Add(gv);
			}	
			break;
        // Types 7 and 31 show their whole text at once, while types 8 and 12 keep the default
        // letter-by-letter display.
        case 7:
            GameObject gdsvgo = Utils.getInst(gameObject, PrefabComponentManager.instance.GetPrefabComponent(60131));
            GuideStoryView gdsv = gdsvgo.GetComponent<GuideStoryView>();
			if(gdsv != null){
                    gdsv.IsStepBy = false;
                gdsv.ParentViewer = this;
				gdsv.Response = response;
				gcvs.Add(gdsv);
				
				// The shared button is shown and pointed at this story view, so taps on it reach
				// the view.
				Utils.SetActive(btn.gameObject, true);
				btn.receiver = gdsv.gameObject;
			}	
			break;
		case 8:
			GameObject gdsvgo2 = Utils.getInst (gameObject, PrefabComponentManager.instance.GetPrefabComponent (6013));
			GuideStoryView gdsv2 = gdsvgo2.GetComponent<GuideStoryView>();
			if(gdsv2 != null){
				gdsv2.ParentViewer = this;
				gdsv2.Response = response;
				gcvs.Add(gdsv2);
				
				Utils.SetActive(btn.gameObject, true);
				btn.receiver = gdsv2.gameObject;
			}	
			break;
		case 31:
			GameObject gdsvgo6 = Utils.getInst (gameObject, PrefabComponentManager.instance.GetPrefabComponent (60130));
			GuideStoryView gdsv6 = gdsvgo6.GetComponent<GuideStoryView>();
			if(gdsv6 != null){
				gdsv6.IsStepBy = false;
				gdsv6.ParentViewer = this;
				gdsv6.Response = response;
				gcvs.Add(gdsv6);
				
				Utils.SetActive(btn.gameObject, true);
				btn.receiver = gdsv6.gameObject;
			}	
			break;
		case 12:
			Transform t = transform.Find("Guide - Chapter(Clone)");
			
				GameObject gdscvgo = Utils.getInst (gameObject, PrefabComponentManager.instance.GetPrefabComponent (6018));
				GuideStoryView gdscv = gdscvgo.GetComponent<GuideStoryView>();
				if(gdscv != null){
					gdscv.ParentViewer = this;
					gdscv.Response = response;
					gcvs.Add(gdscv);
					
					Utils.SetActive(btn.gameObject, true);
					btn.receiver = gdscv.gameObject;
					
				}	
			
			break;
		}
	}
	
	public void OnNext(GuideComponentView gcv)
	{
		Logger.Log("GuideSceneView::::OnNext:::" + gcv.Response + " / mIsOut=" + mIsOut + Time.time);
		if(extraGameObject != null){
			Utils.SetActive(extraGameObject, false);
			Object.Destroy(extraGameObject);
			extraGameObject = null;
		}
		com.think.manager.guide.GuideItem giTemp = gcv.Response;
		lastGuideType = giTemp.Type;
		// An empty Uid, or "0", means there is no task guide to fetch.
		if (!string.IsNullOrEmpty(giTemp.Uid) && giTemp.Uid != "0") {
			SceneManager.Instance.GetTaskGuide(giTemp.Uid, false);
		}
		
		// Finishing a step also retires the first view whose FinishOperationid equals this step's
		// Id. The loop breaks right after the removal, so enumeration does not go on over the
		// changed list.
		if (gcvs.Count > 1) {
			foreach (GuideComponentView g1 in gcvs) {
				if(g1.Response.FinishOperationid == giTemp.Id)
				{
					gcvs.Remove(g1);
					Object.Destroy(g1.gameObject);
					break;
				}
			}
		}

		// In the normal mode, GuideManager handles the step and then the finished view is
		// destroyed. If it was the last view, the receiver is notified and the scene closes
		// instead.
		if (!mIsOut) {
            
			com.think.manager.guide.GuideManager.instance.handleGuide (giTemp);

			gcvs.Remove(gcv);
			if(gcvs.Count == 0){
				if(OnBackEventReceiver){
					OnBackEventReceiver.SendMessage(functionName, SendMessageOptions.DontRequireReceiver);
				}
				this.OnBack();

			}else{
				Object.Destroy(gcv.gameObject);
			}
		} else {
            // In the out mode the scene closes first, and the message is sent here only when
            // handleGuide returns false.
            OnBack();
            if (!com.think.manager.guide.GuideManager.instance.handleGuide(giTemp, OnBackEventReceiver, functionName, mIsOut))
            {
                if (OnBackEventReceiver)
                {
                    OnBackEventReceiver.SendMessage(functionName, SendMessageOptions.DontRequireReceiver);
                }
            }
		}
	}
}
