// Stand-in for NGUI's UISprite: holds the atlas and sprite name.
public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName;
}
