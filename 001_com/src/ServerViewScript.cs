/*
 * Server selection view: on start it requests the server list, and when Response is set it
 * rebuilds its tables 0.9 s later. Servers marked IsNewServer fill tableNew, and previously used
 * servers fill tableLast. The remaining entries of the new list go to tableNew2, which is filled
 * only the first time the player expands it. Each item gets this view as its parent so a click can
 * close it.
 */
using UnityEngine;
using com.think.messages;

public class ServerViewScript : SceneViewer {
    
    public UITable tableNew;
    public UITable tableNew2;
    public UITable tableLast;
    public GameObject prefabServerListItem;

    public GameObject laseNew2;
    public UILabel labelOpenTip;
    
    /// <summary>
    /// isOpen tracks whether tableNew2 is expanded; lsAdd records that its items have already been
    /// created.
    /// </summary>
    bool isOpen = false;
    bool lsAdd = false;
    
    ServerListResponse response;
    
    protected override void _OnStart () {
        base._OnStart ();
        OnSendServers();
    }
        
    void OnSendServers () {
        RequestFactory.GetServerRequest(0, GameCache.server_id, "0",0 ,0);
    }
    
    public ServerListResponse Response{
        get{return response;}
        set{
            response = value;
            // Init is delayed 0.9 s through Invoke. A second assignment within that time schedules
            // a second Init, which clears the tables and rebuilds them from the latest response.
            Invoke ("Init", .9f);
        }
    }
    
    void OnOpenList (){
        isOpen = !isOpen;
        Utils.SetActive(tableNew2.gameObject, isOpen);
        // The tip label switches between the collapse and show-more texts.
        if(labelOpenTip != null){labelOpenTip.text = isOpen ? "收起":"显示更多";}
        
        // Only servers in NewServerResponseList without IsNewServer are added here, so they never
        // repeat entries in tableNew; later toggles only show or hide the table.
        if(isOpen && !lsAdd && response != null){
            lsAdd = true;
            foreach(ServerResponse s in response.NewServerResponseList){
                if(!s.IsNewServer){
                    GameObject go = Utils.getInst(tableNew2.gameObject,prefabServerListItem);
                    ServerItemInfoScript serverItem = go.GetComponent<ServerItemInfoScript>();
                    serverItem.mParnt = this;
                    serverItem.Response = s;
                }
            }
            tableNew2.repositionNow = true;
        }
        
    }
    
    /// <summary>
    /// Empties all three tables. Object.Destroy takes effect after the current frame's updates, so
    /// GetChild(i) stays valid through each loop, and deactivating hides each child at once.
    /// </summary>
    void clearServerList(){
        int childCount = tableNew.transform.GetChildCount();
        if(childCount > 0){
            for(int i=0;i<childCount;i++){
                Transform childTransform = tableNew.transform.GetChild(i);
                Utils.SetActive(childTransform.gameObject,false);
                UnityEngine.Object.Destroy(childTransform.gameObject);
            }
        }

        childCount = tableNew2.transform.GetChildCount();
        if(childCount > 0){
            for(int i=0;i<childCount;i++){
                Transform childTransform = tableNew2.transform.GetChild(i);
                Utils.SetActive(childTransform.gameObject,false);
                UnityEngine.Object.Destroy(childTransform.gameObject);
            }
        }
        
        childCount = tableLast.transform.GetChildCount();
        if(childCount > 0){
            for(int i=0;i<childCount;i++){
                Transform childTransform = tableLast.transform.GetChild(i);
                Utils.SetActive(childTransform.gameObject,false);
                UnityEngine.Object.Destroy(childTransform.gameObject);
            }
        }
    }
    
    void Init () {
        clearServerList();
        
        // Null or empty lists are skipped; repositionNow asks the NGUI table to rearrange its new
        // children.
        if(response.NewServerResponseList != null && response.NewServerResponseList.Count > 0){
            foreach(ServerResponse s in response.NewServerResponseList){
                if(s.IsNewServer){
                    GameObject go = Utils.getInst(tableNew.gameObject,prefabServerListItem);
                    ServerItemInfoScript serverItem = go.GetComponent<ServerItemInfoScript>();
                    serverItem.mParnt = this;
                    serverItem.Response = s;
                }
            }
            
            tableNew.repositionNow = true;
        }

        if(response.HasLoginServerResponseList != null && response.HasLoginServerResponseList.Count > 0){
            foreach(ServerResponse s in response.HasLoginServerResponseList){
                GameObject go = Utils.getInst(tableLast.gameObject,prefabServerListItem);
                ServerItemInfoScript serverItem = go.GetComponent<ServerItemInfoScript>();
                serverItem.mParnt = this;
                serverItem.Response = s;
            }
            
            tableLast.repositionNow = true;
        }
    }
}
