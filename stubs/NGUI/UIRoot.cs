// Stand-in for NGUI's UIRoot: holds the scaling settings.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
	public enum Scaling { PixelPerfect, FixedSize, FixedSizeOnMobiles }

	public bool automatic = true;
	public Scaling scalingStyle;
	public int manualHeight = 800;
	public int minimumHeight = 320;
}
