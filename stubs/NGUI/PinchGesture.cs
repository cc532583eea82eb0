// Stand-in for FingerGestures' PinchGesture.
public class PinchGesture : Gesture
{
	public float Delta;
}
