/*
 * Forwards a click to the conquest point that Init linked it to.
 */
using UnityEngine;

public class DungeonItem2 : MonoBehaviour {
	
	public ConquerPointItem2 point{ get; set;}
	public Transform lookAtPoint;
	
	public void OnSelection(){
		if(point!=null){
			point.OnSelection();
		}
	}
}
