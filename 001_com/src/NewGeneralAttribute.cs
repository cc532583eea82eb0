/*
 * Fills a general's attribute panel from Response: text labels where assigned, a marker sprite
 * moved by Specialty_type, an experience slider, and a preview of the general built from a prefab
 * under transGeneral. The preview is kept between calls and rebuilt only when a different general
 * id arrives.
 */
using System;
using UnityEngine;
using com.think.data.cache;
using com.think.data.cache.player;
using com.think.data.cache.general;
using com.think.data.prefab;
using com.think.messages;

public class NewGeneralAttribute : GeneralCore {
	
	public UILabel labelBZ;
	
	public UILabel labelBL;
	
	public UILabel labelSkill;
	
	public UILabel labelWL;
	
	public UILabel labelJJ;
	
	public UILabel labelZM;
	
	public UISprite spriteAttributeYou;
	
	public UISlider sliderExp;
	
	public Transform transGeneral;
	
	private GeneralListItemViewScript selectionGeneral;
	
	protected override void Init() {
		base.Init();
		// Nothing is filled without a response, so earlier values stay.
		if ( Response == null ) return;
		
		if ( labelBZ ) {
			this.setLabelValue(labelBZ, Response.Category );
		}
		
		if ( labelBL ) {
			labelBL.text = Convert.ToString(Response.AdvProp.MaxHp);
		}
		
		if ( labelSkill ) {
			this.setLabelValue(labelSkill, Response.TacticsName );
		}
		
		if ( labelWL ) {
			labelWL.text = Convert.ToString( Response.BaseProp.Power );
		}
		
		if ( labelJJ ) {
			labelJJ.text = Convert.ToString( Response.BaseProp.Skill );
		}
		
		if ( labelZM ) {
			labelZM.text = Convert.ToString( Response.BaseProp.Magic );
		}
		
		Vector3 localPos = spriteAttributeYou.transform.localPosition;
		// Each specialty type moves the marker 51 units down from -175; type 2 gives y = -277.
		localPos.y = -175 - Response.Specialty_type * 51;
		
		spriteAttributeYou.transform.localPosition = localPos;
		
		// Float division, e.g. 30 of 120 gives 0.25; a zero UpgradeNeedExp yields Infinity or NaN
		// instead of throwing.
		sliderExp.sliderValue = (float)Response.Exp/(float)Response.UpgradeNeedExp;
		
		if ( transGeneral != null ) {
			
			if ( selectionGeneral != null && selectionGeneral.Response.General_id != Response.General_id ) {
				Utils.SetActive( selectionGeneral.gameObject ,false );
				GameObject.Destroy( selectionGeneral.gameObject );
				selectionGeneral = null;
			}
			
			if ( selectionGeneral == null ) {
				// The prefab is chosen by offsetting GENERAL_LIST_ITEM_TRAIT1 by General_type.
				UnityEngine.Object generalListItemViewer = PrefabComponentManager.instance.GetPrefabComponent( Param.GENERAL_LIST_ITEM_TRAIT1 + Response.General_type );
				
				GameObject generalInstance = Utils.getInst( transGeneral.gameObject, generalListItemViewer );
				
				selectionGeneral = generalInstance.GetComponent<GeneralListItemViewScript>();
				
				selectionGeneral.IsActivateGeneralRoot = false;
				
				// The preview's collider is off so it takes no taps.
				selectionGeneral.gameObject.GetComponent<BoxCollider>().enabled = false;
			}
			
			selectionGeneral.Response = Response;
			
			selectionGeneral.IsActivateLv = false;
			selectionGeneral.IsActivateName = false;
		}
	}
	
	/// <summary>
	/// Keeps existing text up to and including the first ']' and replaces the rest; e.g. "[x]old"
	/// with "new" becomes "[x]new", while text with no ']' is replaced whole.
	/// </summary>
	private void setLabelValue( UILabel label,  string text ) {
		string oldText = label.text;
		if ( string.IsNullOrEmpty( oldText ) ) {
			label.text = text;
		} else {
			int index = oldText.IndexOf( "]" );
			if ( index == -1 ) {
				label.text = text;
			} else {
				label.text = oldText.Substring(0, index+1 ) + text;
			}
		}
	}
}
