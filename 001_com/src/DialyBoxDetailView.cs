/*
 * Holds the reward detail label and hides and destroys itself on OnBack.
 */
using UnityEngine;

public class DialyBoxDetailView : MonoBehaviour {

    public UILabel labelDetail;

    void OnBack()
    {
        Utils.SetActive(gameObject,false);
        Destroy(gameObject);
    }
}
