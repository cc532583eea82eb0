// Stands in for Unity's Shader: a named placeholder.
using System.Collections.Generic;

namespace UnityEngine;

public class Shader : Object
{
	static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
	public static Shader Find(string name)
	{
		// Never null here; Unity's Shader.Find returns null for unknown names.
		if (!shaders.TryGetValue(name, out Shader s)) shaders[name] = s = new Shader { name = name };
		return s;
	}
}
