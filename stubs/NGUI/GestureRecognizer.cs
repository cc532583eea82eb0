// Stand-in for FingerGestures' GestureRecognizer: there is no touch input here, so nothing is recognized.
using UnityEngine;

public class GestureRecognizer : MonoBehaviour
{
}
