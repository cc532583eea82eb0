// Stand-in for FingerGestures' PinchRecognizer.
public class PinchRecognizer : GestureRecognizer
{
	protected override string EventMessageName { get { return "OnPinch"; } }
}
