/*
 * Registration panel that sends a login request with code 1 from the typed user name and password,
 * after checking whether an APK update is required; back returns to component 1023.
 */
using UnityEngine;
using com.think.messages;

public class RegristrationScript : LoginManagerScript {

    public UIInput inputUserName;
    public UIInput inputPassWord;

    void OnRegistration () {
        if(SceneManager.Instance.versionController.isMustUpdateApk())
        {
            SceneManager.Instance.versionController.openVersionDialog();
        }
        else
        {
            RequestFactory.GetLoginRequest(1,inputUserName.text,inputPassWord.text,"0");
        }
    }

    void OnBackView () {
        LoadNextView(1023);
        Back ();
    }
}
