/*
 * Server panel in the login flow: it shows the selected server in its state colour, opens the
 * server list, and enters the game on the chosen server. Setting SResponse also copies the server
 * into GameCache.sResponse.
 */
using UnityEngine;
using com.think.messages;

public class ServerScript : LoginManagerScript {
    
    public UILabel serverName;
    ServerResponse sResponse;
    
    public ServerResponse SResponse{get{return sResponse;}set{sResponse = value;GameCache.sResponse = value;serverName.text = sResponse.Server_name;serverName.color = Color_.GetServerState(sResponse.State);}}

    private void OnToServerList () {
        SceneManager.Instance.loadScene (60030);
    }

    private void OnToGame () {
        if (SceneManager.Instance.versionController.isMustUpdateApk()) {
            SceneManager.Instance.versionController.openVersionDialog ();
        } else {
            // Entering requires a server with State above 0; otherwise a tip says the server is
            // closed. A player with a role there gets server request 1, and others load scene
            // 50113 whatever GameCache.HadRole is.
            if (sResponse != null && sResponse.State > 0) {
                if (sResponse.IsHasRole) {
                    GameCache.sResponse = SResponse;
                    RequestFactory.GetServerRequest (1, sResponse.Server_id, "0" , 0, 0);
                }
                else {
                    if(GameCache.HadRole){SceneManager.Instance.loadScene (50113);}
                    else{SceneManager.Instance.loadScene (50113);}
                }
                // Cancels any pending Invoke of OnSendServer on this behaviour.
                CancelInvoke("OnSendServer");
            }else{
                SceneManager.Instance.AddTips("当前服务器已关闭，你可以点击左下角按钮选择其他服务器");
            }
        }
    }

    private void OnSendServer () {
        string userName = PlayerPrefs.GetString (GameCache.USER_NAME_KEY, string.Empty);
        string userPs = PlayerPrefs.GetString (GameCache.PASS_WORD_KEY, string.Empty);
        // Sends login code 0 with the saved credentials only when both are non-empty; otherwise a
        // tip is shown and nothing is sent.
        if(string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(userPs)){
            SceneManager.Instance.AddTips("用户名或密码不能为空!");
            return;
        }
		RequestFactory.GetLoginRequest (0, userName, userPs, "0");
    }
}
