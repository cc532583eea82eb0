/*
 * Serial-number entry screen. With type 0, OnAccept sends an activation-code request and closes.
 * With type 1, it sends a server request with the text and stays open, and backing out quits the
 * application. While open, each frame removes scene 50001 if it exists.
 */
using UnityEngine;
using com.think.data.prefab;
using com.think.io;
using Thrift.Protocol;
using com.think.messages;
using com.think.data.cache;

public class SerialNumberViewScript : SceneViewer
{
    public UILabel labelSerialNumber;
    public int type;

    void OnAccept()
    {
        // An empty label sends nothing.
        if (!string.IsNullOrEmpty(labelSerialNumber.text))
        {
            if (type == 0)
            {
                RequestFactory.sendActivationCodesRequest(0, labelSerialNumber.text);
                OnBack();
            }
            else if (type == 1)
            {
                RequestFactory.GetServerRequest(5, 0, labelSerialNumber.text, 0, 0);
            }
        }
    }
    public override void OnBack()
    {
        base.OnBack();
        // In type 1, leaving the screen ends the application.
        if (type == 1)
        {
            Application.Quit();
        }
    }

    void Update()
    {
        // Checked every frame, so scene 50001 is removed as soon as it appears while this screen
        // exists.
        if (SceneManager.Instance.getSceneViewer(50001) != null)
        {
            SceneManager.Instance.RemoveScene(50001);
            SceneManager.Instance.RemoveSceneId(50001);
        }
    }
}
