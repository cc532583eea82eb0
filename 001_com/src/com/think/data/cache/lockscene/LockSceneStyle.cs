namespace com.think.data.cache.lockscene
{
	/// <summary>锁屏样式</summary>
	public static class LockSceneStyle
	{
		/// 战斗结算后等待回应
		public const byte RESULT = 0;
	}
}
