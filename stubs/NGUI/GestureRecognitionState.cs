// Stand-in for FingerGestures' GestureRecognitionState.
public enum GestureRecognitionState { Ready, Started, InProgress, Failed, Ended }
