// Stand-in for FingerGestures' TapGesture.
public class TapGesture : Gesture
{
}
