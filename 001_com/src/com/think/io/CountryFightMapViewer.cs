/*
 * Sets the static inView to 1 while this viewer is awake and back to 0 on destroy.
 */
namespace com.think.io
{
	public class CountryFightMapViewer : SceneViewer
	{
		public static int inView;
		public static int getResponseType;

		protected override void _OnAwake()
		{
			base._OnAwake();
			inView = 1;
		}

		protected override void _OnDestroy()
		{
			inView = 0;
			base._OnDestroy();
		}
	}
}
