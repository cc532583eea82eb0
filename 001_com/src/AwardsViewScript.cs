/*
 * A scene view that only adds the mParnt object reference to SceneViewer.
 */
using UnityEngine;

public class AwardsViewScript : SceneViewer
{
	public GameObject mParnt;
}
