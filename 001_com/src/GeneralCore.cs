/*
 * Shows one general's name, level, icon, specialty and flag in NGUI widgets, any of which may be
 * left unassigned. Setting Response either redraws at once through Init, or, when a different
 * general replaces one already shown and IsFlopCard is on, first plays the icon rotation tween.
 * When that tween finishes, OnRotation redraws and plays the tween back. With IsBag set, Init then
 * overrides the widgets with a placeholder, renames the object and deactivates it.
 */
using com.think.data.cache.general;
using com.think.messages;
using UnityEngine;

public class GeneralCore : MonoBehaviour {
		
	public UILabel labelName;
	public UILabel labelLv;
	public UISprite spriteFlag;
	public UISprite spriteIcon;
	public UILabel labelSpecialty;
	public TweenRotation tweenGeneralIcon;
	
	public bool IsUpdateName = true;
	public bool IsFlopCard = true;
	
	private bool isInit;
	
	private GeneralResponse response;

	public GeneralResponse Response{
		get{
			return response;
		}
		set{
			// The first assignment, the same General_id again, or IsFlopCard off redraws directly;
			// a new General_id after init goes through the flip animation instead.
			if(!isInit || (response != null && value != null && response.General_id == value.General_id) || !IsFlopCard) {
				response = value;
				Init();
			}else{
				response = value;
				UpdateGeneral();
			}
		}
	}

	public bool IsBag {get;set;}

	protected virtual void Init(){
		if(response != null){
			if(labelName){
				labelName.text = Response.Name;
				labelName.color = Color_.GetTraitColor(response.General_type);
			}
			if(labelLv){
				setLabelValue(labelLv, "Lv." + response.Level);
			}
			
			if(spriteIcon){
				Utils.ChangeGeneralSpriteIcon(spriteIcon, System.Convert.ToString(response.Icon));
			}
			
			if(labelSpecialty){
				labelSpecialty.text = response.Specialty;
			}
			
			if(spriteFlag){
				// The flag shows only for Cell 0 through 8; a Cell of -1 or 9 hides it.
				Utils.SetActive(spriteFlag.gameObject, (response.Cell >= 0 && response.Cell < 9));
			}
			
			isInit = true;
		}
		
		if(IsBag){
			if(spriteIcon){
				Utils.ChangeGeneralSpriteIcon(spriteIcon, "11601");
			}
			if(spriteFlag){
				Utils.SetActive(spriteFlag.gameObject, false);
			}
			if(labelName){
				Utils.SetActive(labelName.gameObject, true);
				labelName.text = "未穿戴";
			}
			if(labelLv){
				Utils.SetActive(labelLv.gameObject, false);
			}
			
			name = "GeneralListItem-zzz";
			gameObject.SetActive(false);
		}
	}
	
	public void UpdateGeneral(){
		tweenGeneralIcon.eventReceiver = base.gameObject;
		tweenGeneralIcon.callWhenFinished = "OnRotation";
		tweenGeneralIcon.delay = 0f;
		tweenGeneralIcon.Play(true);
	}
	
	private void OnRotation(TweenRotation tr){	
		Init();
		tr.Play(false);
		tr.eventReceiver = null;
		tr.callWhenFinished = null;		
	}

	/// <summary>
	/// Keeps everything up to and including the first ']' of the current text, such as a leading
	/// color tag, and replaces the rest: "[tag]Lv.3" becomes "[tag]Lv.5". Empty text, or text
	/// without ']', is replaced whole.
	/// </summary>
	protected void setLabelValue(UILabel label, string text){
		string temp = label.text;
		if(string.IsNullOrEmpty(temp)){
			label.text = text;
		}else{
			int index = temp.IndexOf("]");
			if(index == -1){
				label.text = text;
			}else{
				label.text = temp.Substring(0, index + 1) + text;
			}
		}
	}
}
