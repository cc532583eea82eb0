/*
 * Login screen controller: on awake it loads saved credentials into GameCache and places the first
 * login panel under loginManagerParent, chosen from the login type and the saved account. On start
 * it shows the version and server address, connects at once only for login type 1, and starts
 * background sound, which stops on disable. When the server response arrives through SResponse,
 * the login panel is replaced by the server panel. The static Instance lets other code reach the
 * current screen and is cleared on back.
 */
using UnityEngine;
using System;
using com.think.messages;
using com.think.data.prefab;
using com.think.url;
using com.think.manager;

public class LoginViewScript : SceneViewer {

    public UILabel labelVersion;
    public GameObject loginManagerParent;
    public GameObject objHelp;
    public UILabel labelUrl;
    
    public GameObject parentPopList;
    public UIPopupList popList;
    
    public UILabel labelPort;
    
    string url;
    int port;
    
    static public LoginViewScript Instance = null;
    
    static public bool Exists{get{return Instance != null;}}
    
    protected override void _OnAwake()
    {
        base._OnAwake();
        GameCache.userName = PlayerPrefs.GetString (GameCache.USER_NAME_KEY,string.Empty);
        GameCache.userPassword = PlayerPrefs.GetString (GameCache.PASS_WORD_KEY,string.Empty);
        
        Instance = this;

        if (GameInfo.instance.LoginType == 1) {
            // Login type 1 opens component 1023 when both a saved user name and password exist and
            // 1020 otherwise; type 4 opens 1030, and any other type opens 1027.
            bool isOldAccount = GameCache.userName != string.Empty && GameCache.userPassword != string.Empty;
            int component = isOldAccount ? 1023 : 1020;
            Utils.getInst (loginManagerParent, PrefabComponentManager.instance.GetPrefabComponent(component)).GetComponent<LoginManagerScript> ().LoginParent = loginManagerParent;
        } 
        else if(GameInfo.instance.LoginType == 4){
            int component = 1030;
            Utils.getInst (loginManagerParent, PrefabComponentManager.instance.GetPrefabComponent(component)).GetComponent<LoginManagerScript> ().LoginParent = loginManagerParent;
        }
        else {
            int component = 1027;
            Utils.getInst (loginManagerParent, PrefabComponentManager.instance.GetPrefabComponent(component)).GetComponent<LoginManagerScript> ().LoginParent = loginManagerParent;
        }
    }

    protected override void _OnStart () {
        base._OnStart ();
        labelVersion.text = "V" + GameInfo.instance.ClientVersion;
        
        url = URLSelector.instance.Current.LoginServerIp;
        port = URLSelector.instance.Current.LoginServerPort;
        
        labelUrl.text = url+" - "+port+" - "+GameInfo.instance.Publisher;

        // The address label is filled but kept hidden.
        labelUrl.gameObject.SetActive(false);
        if(GameInfo.instance.LoginType == 1){
            Utils.ConnectToServer (url, port);
        }
        SceneManager.Instance.PlaySound(0,true);
    }

    protected override void _OnDisable () {
        SceneManager.Instance.StopSound();
        base._OnDisable ();
    }

    private void OnClearSave () {
        // DeleteAll clears every saved preference, including the saved credentials and any
        // SAVE_URL or SAVE_PORT, before the current panel is swapped for component 1020.
        PlayerPrefs.DeleteAll();
        LoginManagerScript script = loginManagerParent.GetComponentInChildren<LoginManagerScript>();
        UnityEngine.Object.Destroy(script.gameObject);
        Utils.getInst (loginManagerParent, PrefabComponentManager.instance.GetPrefabComponent(1020)).GetComponent<LoginManagerScript> ().LoginParent = loginManagerParent;
    }
    
    private void OnMoreGame(){
        AndroidGameSdk.enterUI(101, null, null);
    }
    
    private void OnSelectionChange(){
        url = popList.selection;
        // The port defaults to URLSelector's login port. When labelPort parses as an integer it
        // replaces that default and both the URL and port are saved; a parse failure is ignored,
        // and the default port is used without saving anything.
        port = URLSelector.instance.LoginServerPort;
        if(labelPort != null){
            try{
                port = Convert.ToInt32(labelPort.text);
                PlayerPrefs.SetString("SAVE_URL", popList.selection);
                PlayerPrefs.SetString("SAVE_PORT", labelPort.text);
            }catch(Exception){}
        }
        Utils.ConnectToServer (url, port);
    }
    
    public ServerResponse SResponse{
        set{
            // The active login panel is hidden and destroyed first. A ServerScript is then looked
            // up on this view's own object; when none is found, component 1021 is instantiated
            // under loginManagerParent and the help object is hidden.
            LoginManagerScript script = loginManagerParent.GetComponentInChildren<LoginManagerScript>();
            
            Utils.SetActive (script.gameObject, false);
            UnityEngine.Object.Destroy(script.gameObject);
            
            ServerScript serverScript = base.gameObject.GetComponent<ServerScript> ();
            if(serverScript == null){
                serverScript = Utils.getInst (loginManagerParent, PrefabComponentManager.instance.GetPrefabComponent(1021)).GetComponent<ServerScript> ();
                serverScript.LoginParent = loginManagerParent;
                Utils.SetActive (objHelp, false);
            }
            
            serverScript.SResponse = value;
            
        }
    }

    public override void OnHelp(){
        com.think.data.switchScene.SceneItem item = com.think.data.switchScene.SceneSwitchManager.instance.GetSceneItem(SceneId);
        // Help opens only when the scene item for this scene has non-empty help text.
        if(!string.IsNullOrEmpty(item.Help)){
            HelpViewer viewer = SceneManager.loadScene<HelpViewer>(60061);
            viewer.ClostAsk();
            viewer.HelpText = item.Help;
        }
    }
    
    public override void OnBack(){
        base.OnBack();
        // Instance is cleared after base.OnBack runs.
        Instance = null;
    }
}
