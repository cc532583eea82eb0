// Stand-in for FingerGestures' DragRecognizer.
public class DragRecognizer : GestureRecognizer
{
	protected override string EventMessageName { get { return "OnDrag"; } }
}
