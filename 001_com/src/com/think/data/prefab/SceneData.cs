/*
 * Named scene ids whose values match their names; the two FENGSU ids are short, not int.
 */
namespace com.think.data.prefab
{
	public static class SceneData
	{
		public const int World_Scene_50110 = 50110;
		public const int World_Scene_50114 = 50114;
		public const short Scene_FENGSU_10075 = 10075;
		public const short Scene_FENGSU_10077 = 10077;
		public const int Scene_YUN_1012 = 1012;
	}
}
