/*
 * Login panel that sends a login request with code 3 and "0" for all three strings, unless the
 * version controller requires an APK update first; it can also switch to the registration or login
 * panel.
 */
using UnityEngine;
using com.think.messages;

public class FastGameScript : LoginManagerScript {
    
    void OnStart()
    {
        if(SceneManager.Instance.versionController.isMustUpdateApk())
        {
            SceneManager.Instance.versionController.openVersionDialog();
        }
        else
        {
            RequestFactory.GetLoginRequest (3, "0", "0", "0");
        }
    }
    
    /// <summary>
    /// LoadNextView runs before Back, so the new panel is created under LoginParent before this
    /// panel is removed.
    /// </summary>
    private void OnToRegristration () {
        LoadNextView(1025);
        Back ();
    }
    
    private void OnToLogin () {
        LoadNextView(1023);
        Back ();
    }
}
