// Stand-in for NGUI's UILabel: holds its text and style; relativeSize counts characters and lines.
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Effect { None, Shadow, Outline }

	public string text = "";
	public UIFont font;
	public bool password;
	public int lineWidth;
	public Effect effectStyle;
	public Color effectColor = new Color(0f, 0f, 0f, 1f);

	// one unit a character, one a line; lines wrap at lineWidth (in pixels of the label's scale)
	public override Vector2 relativeSize
	{
		get
		{
			if (string.IsNullOrEmpty(text)) return new Vector2(0f, 0f);
			float scale = transform.localScale.x;
			int perLine = lineWidth > 0 && scale > 0f ? System.Math.Max(1, (int)(lineWidth / scale)) : 100000;
			int lines = 0, widest = 0;
			foreach (string l in text.Split('\n'))
			{
				int n = l.Length;
				lines += n == 0 ? 1 : (n + perLine - 1) / perLine;
				widest = System.Math.Max(widest, System.Math.Min(n, perLine));
			}
			return new Vector2(widest, lines);
		}
	}
}
