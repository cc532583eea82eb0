/*
 * Base for the login panels: each panel lives under LoginParent, and LoadNextView instantiates the
 * next panel's prefab there and hands LoginParent on so later panels can do the same.
 */
using UnityEngine;
using com.think.data.prefab;

public class LoginManagerScript : MonoBehaviour {

    public GameObject LoginParent { get; set; }

    public void Back () {
        // Deactivating first hides the panel at once, since Destroy only takes effect later in the
        // frame.
        Utils.SetActive (gameObject, false);
        UnityEngine.Object.Destroy (gameObject);
    }

    protected virtual void LoadNextView (int id) {
        Utils.getInst (LoginParent, PrefabComponentManager.instance.GetPrefabComponent(id)).GetComponent<LoginManagerScript> ().LoginParent = LoginParent;
    }
}
