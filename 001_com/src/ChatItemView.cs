/*
 * Renders one chat message row and opens the chat menu when it is clicked.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.prefab;

public class ChatItemView : MonoBehaviour
{
    public ChatView Viewer { get; set; }
    public UITexture spriteLook;
    public UILabel labelContent;
    public UISlicedSprite spriteBackground;
    public UISprite spriteIcon;
    public bool IsOdd { get; set; }

    private ChatResponse response;
    public ChatResponse Response 
    {
        get 
        {
            return response;
        }
        set
        {
            response = value;
            Init();
        }
    }

    private void Init()
    {
        // Setting Response runs this, so Viewer must already be set because the row's checkbox
        // uses the viewer as its radio group.
        UICheckbox checkBox = base.GetComponent<UICheckbox>();
        checkBox.radioButtonRoot = Viewer.transform;
        checkBox.eventReceiver = this.gameObject;
        response.Icon = 0;
        if (response.Icon != 0)
        {
            Object look = Resources.Load("Look/"+response.Icon);
            Material material = new Material(Shader.Find("Unlit/Transparent Colored"));
            material.mainTexture = look as Texture;
            spriteLook.material = material;
        }

        // IsOdd comes from the parent's running count, so the second, fourth and later
        // even-positioned rows get the grey background.
        if(IsOdd && spriteBackground!=null)
        {
            spriteBackground.color = new Color(148.0f/255, 144.0f/255, 144.0f/255);
        }

        string content = response.Content;
        labelContent.text = content;

        Utils.SetActive(spriteIcon.gameObject, false);

        // A collider fitted to the row's widgets is added so the row receives clicks.
        NGUITools.AddWidgetCollider(base.gameObject);
    }

    /// <summary>
    /// Opens the menu scene 60056 and hands it this message; if loading returns null nothing else
    /// happens.
    /// </summary>
    void OnActivate()
    {
        ChatMenuView cmv = SceneManager.Instance.loadScene<ChatMenuView>(60056);
        if(cmv!=null)
        {
            cmv.Response = response;
        }
    }
}
