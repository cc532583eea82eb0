// Stands in for Unity's Texture2D.
namespace UnityEngine;

public class Texture2D : Texture
{
	public Texture2D() { }
	public Texture2D(int width, int height) { this.width = width; this.height = height; }
}
