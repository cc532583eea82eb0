// Stand-in for Unity's MotionBlur image effect: holds its settings; nothing is drawn.
using UnityEngine;

public class MotionBlur : MonoBehaviour
{
	public float blurAmount = 0.8f;
	public bool extraBlur;
}
