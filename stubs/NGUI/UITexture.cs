// Stand-in for NGUI's UITexture: holds material, texture and shader.
using UnityEngine;

public class UITexture : UIWidget
{
	public Material material;
	public Shader shader;
	[SerializeField] Texture mTex;

	public Texture mainTexture
	{
		get { return material != null ? material.mainTexture : mTex; }
		set { if (material != null) material.mainTexture = value; else mTex = value; }
	}
}
