/*
 * A scene view whose Response setter passes the general on to generalAttribute when one is
 * assigned.
 */
using com.think.messages;

public class GeneralAttributeViewScript : SceneViewer
{
	public NewGeneralAttribute generalAttribute;

	public GeneralResponse Response
	{
		set
		{
			if (generalAttribute != null)
			{
				generalAttribute.Response = value;
			}
		}
	}
}
