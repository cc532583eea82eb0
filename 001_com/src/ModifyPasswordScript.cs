/*
 * Password change panel: it prefills the saved user name, sends a login request with code 2
 * carrying the user name and both password fields, and returns to component 1023 on back.
 */
using UnityEngine;
using com.think.messages;

public class ModifyPasswordScript : LoginManagerScript {
    
    public UIInput inputUserName;
    public UIInput inputPassWord1;
    public UIInput inputPassWord2;
    
    private void Start () {
        string userName = PlayerPrefs.GetString (GameCache.USER_NAME_KEY, string.Empty);
        if (!string.IsNullOrEmpty (userName)) {
            inputUserName.text = userName;
        }
    }
    
    private void OnModifyPassword () {
        RequestFactory.GetLoginRequest(2,inputUserName.text,inputPassWord1.text,inputPassWord2.text);
    }
    
    private void OnBackView () {
        LoadNextView(1023);
        Back ();
    }
}
