// Stand-in for FingerGestures' TapRecognizer.
public class TapRecognizer : GestureRecognizer
{
	protected override string EventMessageName { get { return "OnTap"; } }
}
