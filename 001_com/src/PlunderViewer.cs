public class PlunderViewer : SceneViewer
{
	public static bool isFight;
	public static int resourceType;
}
