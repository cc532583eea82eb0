// Stand-in for FingerGestures' TapRecognizer.
public class TapRecognizer : GestureRecognizer
{
}
