// Stands in for Unity's Rect.
namespace UnityEngine;

/// <summary>
/// Edges derive from x, y, width and height; setting a min edge keeps the opposite edge fixed.
/// </summary>
public struct Rect
{
	public float x, y, width, height;
	public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	public float xMin { get => x; set { width += x - value; x = value; } }
	public float yMin { get => y; set { height += y - value; y = value; } }
	public float xMax { get => x + width; set => width = value - x; }
	public float yMax { get => y + height; set => height = value - y; }
	public Vector2 center => new Vector2(x + width / 2f, y + height / 2f);
	public bool Contains(Vector2 p) => p.x >= x && p.x < xMax && p.y >= y && p.y < yMax;
}
