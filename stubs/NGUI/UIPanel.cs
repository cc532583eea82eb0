// Stand-in for NGUI's UIPanel: holds the clip range (x, y = centre, z, w = size).
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public Vector4 clipRange;
}
