/*
 * Makes target blink by toggling its active state every tick seconds. After duration it stops,
 * leaves target hidden and removes this component. OnStart does nothing when target is null.
 */
using UnityEngine;

public class SoliderDeadAnimation : MonoBehaviour
{

 

    public GameObject target { get; set; }

    public float tick { get; set; }

    public float duration { get; set; }

    public void OnStart() {
        if (target != null) {
            Utils.SetActive(target, false);

            Invoke("tickTarget", tick);

            Invoke("timeout", duration);
        }
    }

    private void tickTarget() {
        Utils.SetActive(target, !Utils.IsActive(target, true));
        Invoke("tickTarget", tick);
    }

    private void timeout() {
        CancelInvoke("tickTarget");
        Utils.SetActive(target, false);
        DestroyImmediate(this);
    }
}
