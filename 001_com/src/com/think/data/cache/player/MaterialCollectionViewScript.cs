/*
 * Scene view that shows a collection name and holds a map id.
 */
namespace com.think.data.cache.player
{
	public class MaterialCollectionViewScript : SceneViewer
	{
		public UILabel labelName;

		public int MapId { get; set; }

		public string CollectionName
		{
			set { labelName.text = value; }
		}
	}
}
