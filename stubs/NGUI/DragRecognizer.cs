// Stand-in for FingerGestures' DragRecognizer.
public class DragRecognizer : GestureRecognizer
{
}
