/*
 * Shows a general's tactics as two TacticsItemViewer patterns joined by an arrow, plus name,
 * description and icon; MatrixViewScript feeds it the selected general, and a null response hides
 * every part.
 */
using System;
using UnityEngine;
using com.think;

public class TacticsViewer : MonoBehaviour {
	
	public TacticsItemViewer attacker;
	
	public TacticsItemViewer defender;
	
	public UISprite spriteArrow;
	
	public GeneralSoliderViewScript soliderViewer;
	
	public UILabel tacticsName;
	
	public UILabel tacticsInfo;
	
	public UISprite spriteTacticsIcon;
	
	public com.think.messages.GeneralResponse Response {
		set {
			this.Init(value);
		}
	}
	
	private void Init( com.think.messages.GeneralResponse response ) {
		// Null hides every part and clears the soldier view if one is assigned.
		if ( response == null ) {
			Utils.SetActive(this.spriteArrow.gameObject, false);
			Utils.SetActive(this.attacker.gameObject, false);
			Utils.SetActive(this.defender.gameObject, false);
			Utils.SetActive(this.tacticsName.gameObject, false);
			Utils.SetActive(this.tacticsInfo.gameObject, false );
			Utils.SetActive(this.spriteTacticsIcon.gameObject, false);
			
			if ( soliderViewer ) {
				soliderViewer.Response = null;
			}
		} else {
			if ( soliderViewer ) {
				soliderViewer.Response = response;
			}
			
			// Types arrive 1-based, with 0 meaning none: Attack_type2 = 4 shows the attacker as
			// kind 3 (ALL).
			if ( response.Attack_type2 > 0 ) {
				Utils.SetActive(this.attacker.gameObject, true);
				this.attacker.Kind = (byte)(response.Attack_type2 - 1);//服务器数据相差了1
			} else {
				Utils.SetActive(this.attacker.gameObject, false);
			}
			
			// The arrow shows only together with the defender, for a positive Attack_type.
			if ( response.Attack_type > 0 ) {
				Utils.SetActive(this.spriteArrow.gameObject, true);
				Utils.SetActive(this.defender.gameObject, true);
				this.defender.Kind = (byte)(response.Attack_type - 1 ); //服务器数据相差了1
			} else {
				Utils.SetActive(this.spriteArrow.gameObject, false);
				Utils.SetActive(this.defender.gameObject, false);
			}
			
			if ( tacticsName ) {
				Utils.SetActive(this.tacticsName.gameObject, true);
				this.tacticsName.text = response.TacticsName;
			}
			
			if ( tacticsInfo ) {
				Utils.SetActive( tacticsInfo.gameObject , true );
				this.tacticsInfo.text = response.Short_desc;
			}
			if ( spriteTacticsIcon ) {
				Utils.SetActive( spriteTacticsIcon.gameObject, true );
				// The icon sprite is looked up by the icon number written as text.
				spriteTacticsIcon.spriteName = Convert.ToString(response.Tactics_icon);
			}
		}
	}
}
