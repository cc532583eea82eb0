/*
 * Routes a click on a collider to the DungeonItem2 on its parent or, failing that, its
 * grandparent.
 */
using UnityEngine;

public class DungeonColliderItem : MonoBehaviour {
	
	private DungeonItem2 parentDungeon;
	
	void Awake(){
		parentDungeon = transform.parent.GetComponent<DungeonItem2>();
		
		if(parentDungeon==null){
			
			parentDungeon = transform.parent.parent.GetComponent<DungeonItem2>();
		}
	}
	
	public void OnSelection(){
		if(parentDungeon!=null){
			parentDungeon.OnSelection();
		}
	}
}
