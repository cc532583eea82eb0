/*
 * One scene's help text and navigation pane entries, as parsed from json/sceneSwitch.
 */
using System.Collections.Generic;

namespace com.think.data.switchScene
{
	public class SceneItem
	{
		public int Id { get; set; }
		public string Help { get; set; }
		public List<NaviPaneItem> NaviPaneItems { get; set; }
	}
}
