// Stand-in for NGUI's UIAtlas (sprite sheets are blank placeholders here).
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
}
