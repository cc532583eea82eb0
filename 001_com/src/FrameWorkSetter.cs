/*
 * Copies the inspector-set sceneId into the linked FrameWorkViewScript's SceneId when the
 * component starts.
 */
using UnityEngine;
using com.think.data.cache.player;
using com.think.scene.dungeonMap;
using com.think.messages;

public class FrameWorkSetter : MonoBehaviour
{
	public FrameWorkViewScript framework;
	public int sceneId;
		
	void Start () {
		framework.SceneId = sceneId;
	}
	
}
