// Stands in for Unity's Material: shader, colour, texture and named properties, no rendering.
using System.Collections.Generic;

namespace UnityEngine;

public class Material : Object
{
	readonly Dictionary<string, object> props = new Dictionary<string, object>();
	public Shader shader;
	public int renderQueue = -1;
	public Material() { }
	public Material(Shader shader) { this.shader = shader; }
	public Material(Material source)
	{
		if (source is null) return;
		shader = source.shader;
		renderQueue = source.renderQueue;
		props = new Dictionary<string, object>(source.props);
		name = source.name;
	}
	public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
	public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
	public void SetColor(string propertyName, Color color) => props[propertyName] = color;
	public Color GetColor(string propertyName) => props.TryGetValue(propertyName, out object v) ? (Color)v : Color.white;
	public void SetTexture(string propertyName, Texture texture) => props[propertyName] = texture;
	public Texture GetTexture(string propertyName) => props.TryGetValue(propertyName, out object v) ? v as Texture : null;
	public void SetFloat(string propertyName, float value) => props[propertyName] = value;
	public float GetFloat(string propertyName) => props.TryGetValue(propertyName, out object v) ? (float)v : 0f;
	/// <summary>
	/// Always true in this stub, whatever the name or shader; Unity returns true only when the
	/// material's shader has a property of that name.
	/// </summary>
	public bool HasProperty(string propertyName) => true;
}
