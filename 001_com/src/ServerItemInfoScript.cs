/*
 * One entry in a server list: assigning Response fills the name, the state label and the
 * new-server badge, and clicking sends the player into that server or to character creation.
 */
using UnityEngine;
using com.think.messages;

public class ServerItemInfoScript : MonoBehaviour {
	
	public UILabel labelServerName;
	public UILabel labelServerState;
	public UISprite spriteTuiJian;
    
    ServerResponse response;
    
    /// <summary>
    /// Indexed by response.State, so State must be 0 to 3; index 0 is the maintenance label.
    /// </summary>
    string[] serverStater = new string[]{"维护","通畅","良好","爆满"};
    
    public ServerViewScript mParnt{get;set;}
	
    public ServerResponse Response{get{return response;}set{response = value;Init();}}
    
    void Init () {
        labelServerName.text = response.Server_name;
        BoxCollider boxCollider = NGUITools.AddWidgetCollider(labelServerName.gameObject);
        boxCollider.enabled = false;
        labelServerState.text = serverStater[response.State];
        labelServerState.color = Color_.GetServerState(response.State);
		Utils.SetActive(spriteTuiJian.gameObject,response.IsNewServer);
    }
    
    void OnSend () {
        // Servers with State 0 are ignored. The choice is stored in GameCache; a server where the
        // player has a role gets server request 1, otherwise scene 50113 loads. The parent list
        // view then closes.
        if(response != null && response.State != 0){
            GameCache.sResponse = response;
            GameCache.server_id = response.Server_id;
            if(response.IsHasRole){
                RequestFactory.GetServerRequest(1, response.Server_id, "0", 0, 0);
            }
            else{
                SceneManager.Instance.loadScene(50113);
            }
            if(mParnt != null){mParnt.OnBack();}
        }
    }
}
