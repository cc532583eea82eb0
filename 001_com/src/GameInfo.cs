/*
 * Reads client settings from the Android side through static Java calls and exposes them as lazily
 * loaded properties on one shared instance. The first read of any property runs loadInfo once.
 * That replaces the built-in defaults with the values returned and then marks the data loaded,
 * even when loading failed. The thinkConfig value is a dash-separated list of integers whose
 * positions map to login, pay and feature flags.
 */
using UnityEngine;
using System;

public class GameInfo {
	public static readonly GameInfo instance = new GameInfo();
	
	private const string SDK_JAVA_CLASS = "com.think.game.sdk.SdkRoot";
	
	private const string METHOD_NAME = "getMetaData";
	
	private const string META_DATA_KEY = "thinkConfig";
	
	private bool isLoaded = false;
	
	private GameInfo() {
	}
	
	private byte mClientType = 12;
	
	public byte ClientType {
		get{
			if(!isLoaded) {
				loadInfo();
			}
			return mClientType;
		}
	}
	
	private string mPublisher = "9995";
	
	public string Publisher {
		get {
			if(!isLoaded) {
				loadInfo();
			}
			return mPublisher;
		}
	}
	
	private string mClientVersion = "2.2.0";
	
	public string ClientVersion {
		get {
			if(!isLoaded) {
				loadInfo();
			}
			return mClientVersion;
		}
	}
	
	private int mSdkType;
	
	public int SdkType {
		get {
			if(!isLoaded) {
				loadInfo();
			}
			return mSdkType;
		}
	}
	
	private int mLoginType = 1;//登陆方式：0 渠道登陆  1 游戏自己账户系统
	
	public int LoginType {
		get {
			if(!isLoaded) {
				loadInfo();
			}
			return mLoginType;
		}
	}
	
	private int mPayType = 10;//支持的付费接口：10 - 支持全渠道付费所有类型
	
	public int PayType {
		get {
			if(!isLoaded) {
				loadInfo();
			}
			return mPayType;
		}
	}
	
	private int mLoginRequestType;
	
	public int LoginRequestType {
		get {
			if(!isLoaded) {
				loadInfo();
			}
			return mLoginRequestType;
		}
	}
	
	private bool mUseSdkExitUI ;
	
	public bool UseSdkExitUI {
		get {
			if(!isLoaded) {
				loadInfo();
			}
			return mUseSdkExitUI;
		}
	}
	
	private bool mUserCenter ;
	
	public bool UserCenter {
		get {
			if(!isLoaded) {
				loadInfo();
			}
			return mUserCenter;
		}
	}
	
	private bool mChangeUserAccount ;
	
	public bool ChangeUserAccount {
		get {
			if(!isLoaded) {
				loadInfo();
			}
			return mChangeUserAccount;
		}
	}
	
	private bool mStatisticsCreatePlayer ;
	
	public bool StatisticsCreatePlayer {
		get {
			if(!isLoaded) {
				loadInfo();
			}
			return mStatisticsCreatePlayer;
		}
	}
	
	private bool mStaticsticsSelectGameServer;
	
	public bool StaticsticsSelectGameServer {
		get {
			if(!isLoaded) {
				loadInfo();
			}
			return mStaticsticsSelectGameServer;
		}
	}
	
	private bool mStaticsticsInGame;

	public bool StaticsticsInGame {
		get {
			if(!isLoaded) {
				loadInfo();
			}
			return mStaticsticsInGame;
		}
	}
	
	/// <summary>
	/// Any exception is caught and logged, and isLoaded is still set afterwards. Failures are not
	/// retried, and fields keep their defaults or whatever was assigned before the throw.
	/// </summary>
	private void loadInfo(){
		try{
			string versionName  = getValue("getVersionName", "versionName");
			string publisher = getValue(METHOD_NAME, "publisher");
			string clientType = getValue(METHOD_NAME, "clientType");
			string sdkType = getValue(METHOD_NAME, "sdkType");
			if(!string.IsNullOrEmpty(versionName)) {
				mClientVersion = versionName;
			}
			if(!string.IsNullOrEmpty(publisher)) {
				// Drops the first character, so "x42" becomes "42"; a one-character value becomes
				// empty.
				mPublisher = publisher.Substring(1);
			}
			if(!string.IsNullOrEmpty(clientType)) {
			}
			if(!string.IsNullOrEmpty(sdkType)) {
				// Also drops the first character before parsing, so "s3" gives 3. A non-numeric
				// remainder throws, and the outer handler catches it.
				mSdkType = Int32.Parse(sdkType.Substring(1));
			}
			string str_thinkConfig = getValue(METHOD_NAME, META_DATA_KEY);
			if(!string.IsNullOrEmpty(str_thinkConfig))
			{
				// Expects at least nine parts; "1-10-0-1-0-1-1-0-1" gives LoginType 1, PayType 10,
				// LoginRequestType 0, and true for each flag whose part is above 0. With fewer
				// parts, the first missing index throws after the earlier fields are set.
				string[] thinkConfig = str_thinkConfig.Split('-');
				int length = thinkConfig.Length;
				int[] configs = new int[length];
				for (int i = 0; i < length; i++) {
					configs[i] = Convert.ToInt32(thinkConfig[i]);
					Debug.Log("config["+i+"]"+thinkConfig[i]);
				}
				mLoginType = configs[0];
				mPayType = configs[1];
				mLoginRequestType = configs[2];
				
				mUseSdkExitUI = configs[3] > 0;
				mUserCenter = configs[4] > 0;
				mChangeUserAccount = configs[5] > 0;
				mStatisticsCreatePlayer = configs[6] > 0;
				mStaticsticsSelectGameServer = configs[7] > 0;
				mStaticsticsInGame = configs[8] > 0;
				
			}
		}catch(Exception e){
			Debug.Log("load game info error "+e.Message);
		}
		isLoaded = true;
	}
	
	/// <summary>
	/// Opens the Java class for one static call and disposes it through using; a single loadInfo
	/// makes five of these calls.
	/// </summary>
	private string getValue(string methodName, string keyName){
		using(AndroidJavaClass sdk = new AndroidJavaClass(SDK_JAVA_CLASS)){
			return sdk.CallStatic<string>(methodName, keyName);
		}
	}
}
