// Stand-in for FingerGestures' DragGesture.
using UnityEngine;

public class DragGesture : Gesture
{
	public Vector2 DeltaMove;
}
