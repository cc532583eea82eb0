// Stand-in for FingerGestures' PinchRecognizer.
public class PinchRecognizer : GestureRecognizer
{
}
