/*
 * Shows the blacklist as a grid of friend items kept in step with FriendManager through
 * IFriendUpdater. A full list replaces every row, while single updates add, delete or refresh one
 * row matched by user id. Clicking a row asks for confirmation, and confirming sends removal
 * request type 8 for that user.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.data.prefab;
using com.think.data.cache.friend;
using com.think.messages;

public class FriendBlackListView : SceneViewer, IFriendUpdater
{
    public GameObject objectMove;
    /// <summary>
    /// Row prefab, fetched only in UpdateFriendList; AddFriendBlask relies on it already being set.
    /// </summary>
    private Object objFriend;
    public UIGrid grid;
    private List<FriendItem> lists = new List<FriendItem>();
    private FriendResponse currentResponse;

    protected override void _OnStart()
    {
        base._OnStart();
        FriendManager.instance.regist(this, true);
    }

    protected override void _OnDisable()
    {
        FriendManager.instance.unregist(this);
        base._OnDisable();
    }

    public void AddFriendBlask(FriendResponse resp, bool isPos)
    {
        FriendItem fi = Utils.getInst(grid.gameObject, objFriend).GetComponent<FriendItem>();
        fi.Response = resp;
        fi.MParnt = this.gameObject;
        UICheckbox check = fi.gameObject.GetComponent<UICheckbox>();
        check.radioButtonRoot = this.gameObject.transform;
        check.isChecked = false;
        lists.Add(fi);
        // Single additions reposition at once; bulk loading passes false and repositions once at
        // the end.
        if (isPos)
            grid.Reposition();
        // The move object is shown only above 16 rows: 17 rows show it, 16 hide it.
        Utils.SetActive(objectMove, (lists.Count > 16) ? true : false);
    }

    void OnSelectionFriend(FriendItem fi)
    {
        // The chosen response is kept until the dialog calls DelFriend or CancelDel on this object
        // by name.
        currentResponse = fi.Response;
        com.think.manager.dialog.DialogManager.instance.OpenDialog("是否把该玩家从黑名单移除？", this.gameObject, "DelFriend", "CancelDel");
    }

    void DelFriend()
    {
        if (currentResponse != null)
        {
            RequestFactory.SendFriendsRequest(8, currentResponse.User_id, currentResponse.UserName, null);
            currentResponse = null;
        }
    }
    void CancelDel()
    {
        currentResponse = null;
    }
    #region IFriendUpdater impl
    public void UpdateFriend(FriendResponse response, UpdateType type)
    {
        if (type == UpdateType.ADD)
            AddFriendBlask(response, true);
        else
        {
            // The loop stops right after the match, so removing from lists inside it doesn't
            // continue the enumeration.
            foreach (FriendItem fi in lists)
            {
                if (fi.Response.User_id == response.User_id)
                {
                    if (type == UpdateType.DEL)
                    {
                        DestroyImmediate(fi.gameObject);
                        lists.Remove(fi);
                        grid.Reposition();
                        Utils.SetActive(objectMove, (lists.Count > 16) ? true : false);
                    }
                    else
                        fi.Response = response;
                    break;
                }
            }
        }
    }

    public void UpdateFriendList(List<FriendResponse> lists)
    {
        if (objFriend == null)
            objFriend = PrefabComponentManager.instance.GetPrefabComponent(Param.CHAT_FRIEND_ITEM);
        ClearFriends();
        foreach (FriendResponse fr in lists)
        {
            AddFriendBlask(fr, false);
        }
        grid.Reposition();
    }
    private void ClearFriends()
    {
        foreach (FriendItem fi in lists)
        {
            DestroyImmediate(fi.gameObject);
        }

        lists.Clear();
    }
    public byte getFriendType()
    {
        // Reports this updater as friend list type 1 to FriendManager.
        return 1;
    }
    #endregion
}
