/*
 * Setting AlphaValue copies that alpha onto every widget in wids; a null list is ignored.
 */
using UnityEngine;

public class SAlphaScript : MonoBehaviour {
    public float AlphaValue {
        set {
            if (wids != null) {
                for (int i = 0; i < wids.Count; i++) {
                    wids[i].alpha = value;
                }
            }
        }
    }

    public System.Collections.Generic.List<UIWidget> wids;

}
