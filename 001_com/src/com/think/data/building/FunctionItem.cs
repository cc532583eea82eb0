/*
 * Plain data for one function entry with a Vector3 position and scale, distinct from
 * com.think.data.function.FunctionItem.
 */
using UnityEngine;

namespace com.think.data.building
{
	public class FunctionItem
	{
		public int Index { get; set; }
		public Vector3 Position { get; set; }
		public Vector3 Scale { get; set; }
		public int Event { get; set; }
		public string Name { get; set; }
		public int Notify { get; set; }
		public int SceneId { get; set; }
	}
}
