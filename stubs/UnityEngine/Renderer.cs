// Stands in for Unity's Renderer: holds materials; nothing is drawn.
namespace UnityEngine;

public class Renderer : Component
{
	public bool enabled { get; set; } = true;
	public Material[] materials { get; set; } = new Material[0];
	public Material sharedMaterial { get => material; set => material = value; }
	public Material material
	{
		get { if (materials.Length == 0) materials = new[] { new Material() }; return materials[0]; }
		set { if (materials.Length == 0) materials = new[] { value }; else materials[0] = value; }
	}
}
