/*
 * Shows one general's three base stats and three potential values as "current / max" labels and
 * sliders, plus a non-clickable list-item card for that general under transGeneral. Setting
 * Response recomputes everything through SetGeneralMJAttribute. The last seen potentials are kept
 * in the l_ fields, and when a value changes for the same general the matching tip tween plays and
 * a floating "+delta" tip from the Param.OTHER_Tip4 prefab appears. The card is rebuilt only when
 * the general id changes.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.cache;
using com.think.data.cache.general;
using com.think.data.cache.player;
using com.think.data.prefab;

public class MiJiGeneralAttributeUpdateScript : MonoBehaviour
{
	public UILabel[] attribute;
	public UISlider[] attribute_slider;
	public UILabel[] general_attribute;
	public TweenAlpha[] attribute_tip;
	public Transform transGeneral;
	
	private GeneralListItemViewScript selectionGeneral;
	
	/// <summary>
	/// -1 means no value has been seen yet, so the first display never shows a tip.
	/// </summary>
	private int l_powerPotential = -1;
	
	private int l_skillPotential = -1;
	
	private int l_magicPotential = -1;
	
	private Object objAttribute;
	
	private bool isUpdata;
	
	private int[] alphaIndex;
	
	private GeneralResponse response;

	public GeneralResponse Response {
		get {
			return response;
		}
		set {
			// isUpdate is true only when the same general id is assigned again. Switching to
			// another general updates the labels without tips.
			bool isUpdate = response != null && response.General_id == value.General_id;
			response = value;
			if (alphaIndex == null)
				 alphaIndex = new int[attribute_tip.Length];
			isUpdata = response == null || response.General_id == value.General_id;			
			SetGeneralMJAttribute (response,isUpdate);
			if (selectionGeneral != null && selectionGeneral.Response.General_id != response.General_id) {
				Utils.SetActive (selectionGeneral.gameObject, false);
				// The card is hidden first so it disappears immediately, since Object.Destroy
				// takes effect only at the end of the frame.
				Object.Destroy (selectionGeneral.gameObject);
				selectionGeneral = null;
			}
			if (selectionGeneral == null) {
				Object o = PrefabComponentManager.instance.GetPrefabComponent (Param.GENERAL_LIST_ITEM_TRAIT1 + response.General_type);
				GameObject sGo = Utils.getInst (transGeneral.gameObject, (GameObject)o);
				selectionGeneral = sGo.GetComponent<GeneralListItemViewScript> ();
				// Disabling the collider keeps the card from reacting to clicks.
				selectionGeneral.gameObject.GetComponent<BoxCollider> ().enabled = false;
			}
			selectionGeneral.Response = response;
			selectionGeneral.IsActivateLv = false;
			selectionGeneral.IsActivateName = false;	
		}
	}

	void OnAlpha (TweenAlpha tw)
	{
		// Clearing eventReceiver before reversing keeps the reverse play from calling back here
		// again.
		tw.eventReceiver = null;
		tw.Play (false);
	}

	private void SetGeneralMJAttribute (GeneralResponse _r,bool isUpdate)
	{
		general_attribute [0].text = System.Convert.ToString (_r.BaseProp.Power);
		general_attribute [1].text = System.Convert.ToString (_r.BaseProp.Skill);
		general_attribute [2].text = System.Convert.ToString (_r.BaseProp.Magic);
		
		int powerPotential = 0;
		int skillPotential = 0;
		int magicPotential = 0;

		// A missing attribute value counts as 0.
		object pr = GeneralManager.instance.GetGeneralAttributeByAttributeId (_r, GeneralAttributeType.powerPotential);
		if (pr != null) {
			powerPotential = System.Convert.ToInt32 (pr);
		}
		pr = GeneralManager.instance.GetGeneralAttributeByAttributeId (_r, GeneralAttributeType.skillPotential);
		if (pr != null) {
			skillPotential = System.Convert.ToInt32 (pr);
		}
		pr = GeneralManager.instance.GetGeneralAttributeByAttributeId (_r, GeneralAttributeType.magicPotential);
		if (pr != null) {
			magicPotential = System.Convert.ToInt32 (pr);
		}
		
		
		if (l_powerPotential != -1 && powerPotential != l_powerPotential) {
			attribute_tip[0].eventReceiver = gameObject;
			// With l_powerPotential 10 and a new value of 13, the tip reads "+3". The receiver is
			// set even when no tip plays.
			if (isUpdata && isUpdate) {
				attribute_tip [0].Play (true);
				AddAttributeTip (0, "+" + (powerPotential - l_powerPotential));
			}
		}
		l_powerPotential = powerPotential;
		
		if (l_skillPotential != -1 && skillPotential != l_skillPotential) {
			attribute_tip[1].eventReceiver = gameObject;
			if (isUpdata && isUpdate) {
				attribute_tip [1].Play (true);
				AddAttributeTip (1, "+" + (skillPotential - l_skillPotential));
			}
		}
		l_skillPotential = skillPotential;
		
		if (l_magicPotential != -1 && magicPotential != l_magicPotential) {
			attribute_tip[2].eventReceiver = gameObject;
			if (isUpdata && isUpdate) {
				attribute_tip [2].Play (true);
				AddAttributeTip (2, "+" + (magicPotential - l_magicPotential));
				
			}
		}
		l_magicPotential= magicPotential;
		
		// Each slider shows current over maximum, so 30 of 120 gives 0.25.
		attribute_slider [0].sliderValue = (float)powerPotential / (float)_r.BaseProp.PowerPotential;
		attribute_slider [1].sliderValue = (float)skillPotential / (float)_r.BaseProp.SkillPotential;
		attribute_slider [2].sliderValue = (float)magicPotential / (float)_r.BaseProp.MagicPotential;
		
		attribute [0].text = powerPotential + " / " + _r.BaseProp.PowerPotential;
		attribute [1].text = skillPotential + " / " + _r.BaseProp.SkillPotential;
		attribute [2].text = magicPotential + " / " + _r.BaseProp.MagicPotential;
		
	}

	private void AddAttributeTip (int index, string msg)
	{
		// The tip prefab is loaded lazily, only once. If it cannot be found, no tip is shown.
		if (objAttribute == null) {			
			objAttribute = PrefabComponentManager.instance.GetPrefabComponent (Param.OTHER_Tip4);
		}
		if (objAttribute != null) {
			GameObject go = Utils.getInst (general_attribute [index].transform.parent.gameObject, (GameObject)objAttribute);
			MoveUpAlphaTip tip = go.GetComponent<MoveUpAlphaTip> ();
			if (tip != null) {			
				tip.Msg = msg;
			}
		}
	}
}
