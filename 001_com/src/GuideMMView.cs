/*
 * Holds references to two labels and a sprite for other code to fill; it has no behaviour of its
 * own.
 */
using UnityEngine;

public class GuideMMView : MonoBehaviour {
    public UILabel labelMMName;
    public UILabel labelMMTalk;
    public UISprite textureMM;
}
