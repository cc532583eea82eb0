namespace com.think.data.prefab
{
	public class HelpViewer : SceneViewer
	{
		public UILabel labelHelp;

		public SceneViewer ParentView { get; set; }

		public string HelpText
		{
			set { labelHelp.text = value; }
		}

		// the question (ask) part, not wanted where the help is only read
		public UnityEngine.GameObject objAsk;

		public void ClostAsk()
		{
			Utils.SetActive(objAsk, false);
		}
	}
}
