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

		public void ClostAsk()
		{
			OnBack();
		}
	}
}
