/// <summary>SdkAgent 渠道SDK一侧（这里没有渠道SDK）</summary>
public static class SdkAgent {
	/// <summary>
	/// Platform codes, fixed at 2001 to 2003.
	/// </summary>
	public enum PlatformType {
		AppsFlyer = 2001,
		AppLovin = 2002,
		GameAnalytics = 2003
	}
}
