// Stands in for Unity's TextAsset: a text file loaded by Resources.
using System.Text;

namespace UnityEngine;

public class TextAsset : Object
{
	public byte[] bytes { get; }
	public string text { get; }
	public TextAsset(string text) : this(Encoding.UTF8.GetBytes(text)) { }
	internal TextAsset(byte[] data)
	{
		bytes = data;
		text = new System.IO.StreamReader(new System.IO.MemoryStream(data), Encoding.UTF8, true).ReadToEnd();
	}
}
