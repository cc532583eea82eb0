// Stand-in for NGUI's UIFont.
using UnityEngine;

public class UIFont : MonoBehaviour
{
}
