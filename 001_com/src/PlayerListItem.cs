/*
 * One row in a player selection list: shows the role's name, level and a portrait loaded from
 * resources by icon id, and reports the role to ParentView when its checkbox becomes checked.
 */
using UnityEngine;
using com.think.messages;

public class PlayerListItem : MonoBehaviour 
{
	public UILabel labelName;
	public UILabel labelLevel;
	public UITexture textureLook;

    public PlayerListView ParentView
    {
        get;
        set;
    }

    private ServerRole response;
	public ServerRole Response
	{
		get {
			return response;
		}
		
		set {
			response = value;
			Init();
		}
	}

	private void Init()
	{
		// A new material is built on every Init, so each row owns its material, and OnDestroy
		// destroys it.
		Material background = new Material(Shader.Find("Unlit/Transparent Colored")); 
		
		// The path is "Login/Player-" followed by the icon value; for example, icon 3 gives
		// "Login/Player-3".
		Texture2D texture = Utils.LoadTextureAsResource("Login/Player-" + response.Icon) as Texture2D;
		background.mainTexture = texture;
		textureLook.material = background;
		labelName.text = response.UserName;
		labelLevel.text = "LV" + response.Level;
	}

    void OnActivate(bool isChecked)
    {
        if (isChecked)
        {
            ParentView.selectPlayer(response);
        }
    }

    void OnDestroy()
    {
        // The material is destroyed only when a response was set, that is, when Init created one.
        if (response != null)
        {
            Destroy(textureLook.material);
        }
    }
}
