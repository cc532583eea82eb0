/*
 * Shows a tactics pattern by switching sprites on or off by index, according to a kind byte.
 */
using System;
using UnityEngine;

public class TacticsItemViewer : MonoBehaviour {
	public UISprite[] sprites;

	
    public enum TacticsKind : byte {
		
		FM = 0,
		V = 1,
		FL = 2, 
		ALL = 3,
		RM = 4,
		RM2 = 5,
		F2 = 6,
		CC = 7,
		CC2 = 8,
		ALL2 = 9
		
	}
	
	public byte Kind {
		
		set {
			// Setting a kind also reactivates this object.
			Utils.SetActive( this.gameObject, true );
			TacticsKind kind = getTacticsKind(value);
			setKind(kind);
			
		}
	}

	/// <summary>
	/// Returns the enum member whose value equals type; any byte outside 0–9, such as 12, falls
	/// back to CC.
	/// </summary>
	private TacticsKind getTacticsKind( byte type ) {
		
		foreach ( byte item in Enum.GetValues(typeof(TacticsKind))) {
			if ( item == type ) {
				return (TacticsKind)Enum.Parse(typeof(TacticsKind), Enum.GetName(typeof(TacticsKind),type), true);
			}
		}
		
		return TacticsKind.CC;
	}
	
	/// <summary>
	/// Visible indexes per kind: FM only 7; V each i with i % 3 == 1 (1, 4, 7 for nine sprites); FL
	/// 6 and up; ALL and ALL2 all; RM and RM2 only 1; F2, CC and CC2 only 4.
	/// </summary>
	private void setKind( TacticsKind kind) {
		switch (kind) {
			case TacticsKind.FM:
				for (int i=0,l=sprites.Length;i<l;i++) {
					Utils.SetActive(sprites[i].gameObject, i==7);
				}
				break;
			case TacticsKind.V:
				for (int i=0,l=sprites.Length;i<l;i++) {
					Utils.SetActive(sprites[i].gameObject, i%3==1);
				}
				break;
			case TacticsKind.FL:
				for (int i=0,l=sprites.Length;i<l;i++) {
					Utils.SetActive(sprites[i].gameObject, i>=6);
				}
				break;
			case TacticsKind.ALL:
			case TacticsKind.ALL2:
				for (int i=0,l=sprites.Length;i<l;i++) {
					Utils.SetActive(sprites[i].gameObject, true);
				}
				break;
			case TacticsKind.RM:
			case TacticsKind.RM2:
				for (int i=0,l=sprites.Length;i<l;i++) {
					Utils.SetActive(sprites[i].gameObject, i==1);
				}
				break;
			case TacticsKind.F2:
			case TacticsKind.CC:
			case TacticsKind.CC2:
			{
				for (int i=0,l=sprites.Length;i<l;i++) {
					Utils.SetActive(sprites[i].gameObject, i==4);
				}
				break;
			}
		}
		
	} 

	
}
