/*
 * Lays out two server lists as a grid of instantiated items: servers already logged into go under
 * labelCurrentServer, then new servers under labelNewServer. Layout runs when Response is set and
 * only while this object is active. Both labels start hidden in Awake.
 */
using UnityEngine;
using com.think.messages;
using System.Collections.Generic;

public class ServerListInfoScript : MonoBehaviour {

    public UILabel labelCurrentServer;
    public UILabel labelNewServer;
    public int labelX;
    public int labelH=32;
    public int value=20;
    
    public int buttonX1 = -154;
    public int buttonX2 = 114;
    public int buttonH = 163;
    
    public GameObject prefabServerListItem;
    
    ServerListResponse response;
    
    void Awake () {
        NGUITools.SetActive (labelCurrentServer.gameObject, false);
        NGUITools.SetActive (labelNewServer.gameObject, false);
    }
    
    public ServerListResponse Response{get{return response;}set{response = value;Init();}}
    
    void Init() {
        if (Utils.IsActive(gameObject)) {

            float y = labelCurrentServer.gameObject.transform.localPosition.y;
           
            // With no logged-in servers the current label stays hidden, the new-server label is
            // neither moved nor shown, and the new list starts at the current label's height.
            if (response.HasLoginServerResponseList.Count > 0) {
                NGUITools.SetActive (labelCurrentServer.gameObject, true);
                y -= (labelH+value);
                y = AddServerList (response.HasLoginServerResponseList, y);
                y -= buttonH;
            }
            
            if(response.HasLoginServerResponseList.Count > 0){
                labelNewServer.gameObject.transform.localPosition = new Vector3 (labelNewServer.gameObject.transform.localPosition.x, y, labelNewServer.gameObject.transform.localPosition.z);
                // The new-server label shows only when both lists have entries.
                NGUITools.SetActive (labelNewServer.gameObject, response.HasLoginServerResponseList.Count > 0 && response.NewServerResponseList.Count > 0);
                y -= (labelH+value);
            }
            y = AddServerList (response.NewServerResponseList, y);
        }
    }
    
    /// <summary>
    /// The first server gets a row of its own at buttonX1; after that, pairs share a row, with odd
    /// indices on the left and even indices on the right. With four servers starting at ty 0:
    /// server 0 sits at (-154,0), 1 at (-154,-163), 2 at (114,-163) and 3 at (-154,-326), and -326
    /// is returned.
    /// </summary>
    float AddServerList (List<ServerResponse> serverList, float ty) {
        if(serverList.Count > 0){
            AddServerItem (serverList[0], buttonX1, ty);
            ty -= buttonH;

            for (int i=1; i<serverList.Count; i++) {
                AddServerItem (serverList[i], i%2 == 1 ? buttonX1 : buttonX2, ty);
                if(i%2 == 0){ty -= buttonH;}
            }
        }
        return ty;
    }
    
    void AddServerItem (ServerResponse response, float x, float y) {
        GameObject go = Utils.getInst (gameObject, prefabServerListItem); 
        go.transform.localPosition = new Vector3 (x, y, go.transform.localPosition.z);
        
        ServerItemInfoScript serverItem = go.GetComponent<ServerItemInfoScript>();
        // Each item gets the enclosing ServerViewScript as its parent so its click can close that
        // view.
        serverItem.mParnt = GetComponentInParent<ServerViewScript>();
        serverItem.Response = response;
        
    }
}
