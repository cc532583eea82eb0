/*
 * Integer codes for guide types, kept as constants. The values jump (3 to 9, then 9 to 13), so
 * they are not a contiguous range.
 */
namespace com.think.manager.guide
{
	public static class GuideType
	{
		public const int Task = 1;
		public const int LevelUp = 2;
		public const int LianZhuang = 3;
		public const int SixSec = 9;
		public const int Special3 = 13;
		public const int Special4 = 14;
		public const int Money = 15;
		public const int Treasure = 16;
		public const int TianDu = 17;
		public const int Courage = 18;
	}
}
