/*
 * Sends a friend request of type 3 with the typed name, then clears the input and closes; empty
 * input does nothing.
 */
using UnityEngine;

public class FriendAddView : SceneViewer
{
    public UIInput input;

    void OnSubmit()
    {
        string s = input.text;
        if (!string.IsNullOrEmpty(s))
        {
            RequestFactory.SendFriendsRequest(3, 0, s, null);
            input.text = string.Empty;
            OnBack();
        }
    }
}
