/*
 * Account login panel whose behaviour depends on GameInfo.LoginType: type 1 uses typed credentials
 * prefilled from saved preferences, while other types go through the Android SDK login behind a 5
 * s lock screen. It also sets GameCache.hasOldAccount and switches to the registration, password
 * change or login panels.
 */
using UnityEngine;
using com.think.messages;

public class StartGameScript : LoginManagerScript {
	
	public UIInput inputUserName;
    public UIInput inputPassWord;

    private void Start () {
        GetUser();
    }
    
    void GetUser(){
        switch(GameInfo.instance.LoginType){
        case 1:{
            string userName = PlayerPrefs.GetString (GameCache.USER_NAME_KEY, string.Empty);
            if (!string.IsNullOrEmpty (userName)) {
                inputUserName.text = userName;
            }
            string userPs = PlayerPrefs.GetString (GameCache.PASS_WORD_KEY, string.Empty);
            if (!string.IsNullOrEmpty (userPs)) {
                inputPassWord.text = userPs;
            }
            // For type 1, hasOldAccount is true only when both a saved user name and a saved
            // password exist; types 2 and 3 set it to true, and any other type leaves it
            // unchanged.
            GameCache.hasOldAccount = !string.IsNullOrEmpty (userName) && !string.IsNullOrEmpty(userPs);
            }break;
        case 2:{
            GameCache.hasOldAccount = true;
            // Type 2 starts the SDK login straight away, while type 3 waits for the player.
            SceneManager.Instance.AddLockScene(5f);
            AndroidGameSdk.login();
            }break;
        case 3:{
            GameCache.hasOldAccount = true;
            }break;
        }
    } 

    private void OnReset () {
        GetUser();
    }

    private void OnLogin () {
        if(SceneManager.Instance.versionController.isMustUpdateApk())
        {
            SceneManager.Instance.versionController.openVersionDialog();
        }
        else
        {
            // A required APK update blocks login. Type 1 sends login code 0 with the typed fields,
            // and every other type goes to the SDK.
            if(GameInfo.instance.LoginType == 1)
            {
                RequestFactory.GetLoginRequest (0, inputUserName.text, inputPassWord.text, "0");
            }
            else
            {
                SceneManager.Instance.AddLockScene(5f);
                AndroidGameSdk.login();
            }
        }
    }

    private void OnToLogin (int keyEvent) {
        GameCache.hasOldAccount = true;
        SceneManager.Instance.AddLockScene(5f);
        // keyEvent is passed on to the SDK login.
        AndroidGameSdk.login(keyEvent);
    }
    private void OnToRegristration () {
        LoadNextView(1025);
        Back ();
    }

    private void OnToModifyPassword () {
        LoadNextView(1024);
        Back ();
    }
    
    private void OnBackView () {
        LoadNextView(1023);
        Back ();
    }
    
    private void OnActivate (bool isChecked) {
        // A checked box masks the password label; an unchecked box shows it as plain text.
        inputPassWord.GetComponentInChildren<UILabel>().password = isChecked;
    }


}
