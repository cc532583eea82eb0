// Stand-in for FingerGestures' Gesture: the state and screen position of a recognized gesture.
using UnityEngine;

public class Gesture
{
	public GestureRecognitionState State;
	public Vector2 Position;
}
