/*
 * Config row with path, keep and level values; IsDelete is false when Delete is null or lacks the
 * id.
 */
using System.Collections.Generic;

namespace com.think.data.prefab
{
	public class ConfigItem
	{
		public int Id { get; set; }
		public string Path { get; set; }
		public int Keep { get; set; }
		public int Level { get; set; }
		public List<int> Delete { get; set; }

		public virtual bool IsDelete(int id)
		{
			return Delete != null && Delete.Contains(id);
		}
	}
}
