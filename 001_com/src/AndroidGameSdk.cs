/*
 * Sends game requests to an Android SDK class. Each public static method turns its arguments into
 * a JSON object string with LitJson and calls the Java static method of the same name through
 * AndroidJavaClass. The login and pay parameters depend on GameInfo.instance.SdkType. For some
 * channels the pay JSON also reads player properties from PlayerManager and server data from
 * GameCache. getExtraValue is the only call that returns a value directly. AndroidSdkCallback
 * dispatches on callback types named after the same operations, and it calls back into
 * getExtraValue and setValue.
 */
using UnityEngine;
using LitJson;
using System.Text;
using com.think.url;
using com.think.manager.dialog;
using com.think.data.cache.player;

public class AndroidGameSdk : MonoBehaviour {
	/// <summary>
	/// Fully qualified Java class name. Every call opens a new AndroidJavaClass on it, so this
	/// constant is the only place tied to the Java side's class name.
	/// </summary>
	private const string SDK_JAVA_CLASS = "com.think.game.sdk.SdkRoot";
	
	public static void setSdkType(int sdkType) {
		callAndroidSdk("setSdkType", sdkType);
	}

	public static void initSdk() {
		// getInitSdkParam returns an empty string, so the Java initSdk still receives exactly one
		// string argument.
		callAndroidSdk("initSdk", getInitSdkParam());
	}

	public static void login() {
		callAndroidSdk("login", getLoginParam());
	}

	/// <summary>
	/// Unlike the parameterless overload, this one ignores the channel and sends only
	/// {"loginType":n}. Both overloads call the same Java login method with one string.
	/// </summary>
	public static void login(int loginType) {
		callAndroidSdk("login", getLoginParam(loginType));
	}

	public static void logout() {
		// With no extra arguments the params array is empty, so the Java logout and exitSdk
		// methods are called with no parameters.
		callAndroidSdk("logout");
	}

	public static void pay(int mount, string tradeNo, int payType) {
		callAndroidSdk("pay", getPayParam(mount, tradeNo, payType));
	}

	/// <summary>
	/// properties and uiValues are parallel arrays: properties[i] becomes the JSON key for
	/// uiValues[i].
	/// </summary>
	public static void enterUI(int uiType, string[] properties, object[] uiValues) {
		callAndroidSdk("enterUI", getEnterUiParam(uiType, properties, uiValues));
	}

	public static void exitSdk() {
		callAndroidSdk("exitSdk");
	}

	public static void setValue(string[] properties, object[] values) {
		callAndroidSdk("setValue", getSetValueParam(properties, values));
	}

	/// <summary>
	/// Uses a synchronous CallStatic&lt;string&gt; so the Java return value comes straight back.
	/// The using block releases the class reference even if the call throws.
	/// </summary>
	public static string getExtraValue(int valueType) {
		using (AndroidJavaClass playerClass = new AndroidJavaClass(SDK_JAVA_CLASS)){
			return playerClass.CallStatic<string>("getExtraValue", valueType);
		}
	}

	/// <summary>
	/// Shared by every call except getExtraValue. The args array is forwarded unchanged to
	/// CallStatic, so the Java signature must match the count and types passed.
	/// </summary>
	private static void callAndroidSdk(string function, params object[] args) {
		using (AndroidJavaClass playerClass = new AndroidJavaClass(SDK_JAVA_CLASS)){
			playerClass.CallStatic(function, args);
		}
	}

	private static string getInitSdkParam() {
		return string.Empty;
	}

	/// <summary>
	/// Only the SdkType_LW channel sends credentials. It reads them from PlayerPrefs and defaults
	/// each to an empty string, so a stored account "abc" with no password gives
	/// {"account":"abc","password":""}. Every other channel sends an empty string.
	/// </summary>
	private static string getLoginParam() {
		int sdkType = GameInfo.instance.SdkType;
		switch(sdkType){
		case SdkConstant.SdkType_LW: {
				string account = PlayerPrefs.GetString(GameCache.USER_NAME_KEY, string.Empty);
				string password = PlayerPrefs.GetString(GameCache.PASS_WORD_KEY, string.Empty);

				StringBuilder infoBuilder = new StringBuilder();
				JsonWriter data = new JsonWriter(infoBuilder);
				data.WriteObjectStart();//{
				writeJson(data, SdkConstant.JSON_TAG_Account, account);
				writeJson(data, SdkConstant.JSON_TAG_Password, password);
				data.WriteObjectEnd();//}

				return infoBuilder.ToString();
			}
		}
		return string.Empty;
	}

	private static string getLoginParam(int loginType) {
		StringBuilder infoBuilder = new StringBuilder();
		JsonWriter data = new JsonWriter(infoBuilder);
		data.WriteObjectStart();//{
		writeJson(data, "loginType", loginType);
		data.WriteObjectEnd();//}

		return infoBuilder.ToString();
	}

	/// <summary>
	/// Builds one of three JSON shapes. SdkType_Self writes payType, mount and tradeNo. Four listed
	/// channel types also add gold balance, VIP level, player level, role name, role id and server
	/// name/id. Every other type writes only mount and tradeNo, so payType is dropped outside the
	/// Self branch.
	/// </summary>
	private static string getPayParam(int mount, string tradeNo, int payType) {
		switch (GameInfo.instance.SdkType){
		case SdkConstant.SdkType_Self:{
				StringBuilder infoBuilder = new StringBuilder();
				JsonWriter data = new JsonWriter(infoBuilder);
				data.WriteObjectStart();//{

				writeJson(data, "payType", payType);

				writeJson(data, SdkConstant.JSON_TAG_Mount, mount);
				writeJson(data, SdkConstant.JSON_TAG_TradeNo, tradeNo);
				data.WriteObjectEnd();//}

				return infoBuilder.ToString();
			}
		case SdkConstant.SdkType_MI2:
		case SdkConstant.SdkType_Kugou:
		case SdkConstant.SdkType_MI:
		case SdkConstant.SdkType_gcmi:{
				StringBuilder infoBuilder = new StringBuilder();
				JsonWriter data = new JsonWriter(infoBuilder);
				data.WriteObjectStart();//{
				writeJson(data, SdkConstant.JSON_TAG_Mount, mount);
				writeJson(data, SdkConstant.JSON_TAG_TradeNo, tradeNo);
				// Each player property is converted with Convert.ToInt32, so it must hold a value
				// convertible to int.
				int balance = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.gold));
				writeJson(data, "balance", balance);
				int vip = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.vipLvl));
				writeJson(data, "vip", vip);
				int level = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.playerLevel));
				writeJson(data, "level", level);

				string roleName = System.Convert.ToString(PlayerManager.instance.GetProperty(Property.userName));
				writeJson(data, "roleName", roleName);
				writeJson(data, "roleId", GameCache.playerUserid);

				// Assumes GameCache.sResponse already holds the selected server before pay is
				// called for these channels.
				writeJson(data, "serverName", GameCache.sResponse.Server_name);
				writeJson(data, "serverId", GameCache.sResponse.Server_id);

				data.WriteObjectEnd();//}
				
				return infoBuilder.ToString();
			}
		default:{
				StringBuilder infoBuilder = new StringBuilder();
				JsonWriter data = new JsonWriter(infoBuilder);
				data.WriteObjectStart();//{
				writeJson(data, SdkConstant.JSON_TAG_Mount, mount);
				writeJson(data, SdkConstant.JSON_TAG_TradeNo, tradeNo);
				data.WriteObjectEnd();//}
				return infoBuilder.ToString();
			}
		}
	}

	/// <summary>
	/// uiType is always written first. Pairs follow only when both arrays are non-null and of equal
	/// length, otherwise the result is just the uiType object. Example: uiType 2, {"a","b"},
	/// {1,true} gives {"uiType":2,"a":1,"b":true}.
	/// </summary>
	private static string getEnterUiParam(int uiType, string[] properties, object[] uiValues) {
		StringBuilder infoBuilder = new StringBuilder();
		JsonWriter data = new JsonWriter(infoBuilder);
		data.WriteObjectStart();//{
		
		writeJson(data, SdkConstant.JSON_TAG_EnterUIType, uiType);
		if (properties != null && uiValues != null && properties.Length == uiValues.Length) {
			for (int i = 0, length = properties.Length; i < length; i++) {
				// Types are compared exactly, so each element must be non-null. Values that are
				// not int, string, bool or byte (such as long or float) are skipped rather than
				// converted.
				System.Type valueType = uiValues[i].GetType();
				if (valueType == typeof(int)) {
					writeJson(data, properties[i], (int)uiValues[i]);
				} else if (valueType == typeof(string)) {
					writeJson(data, properties[i], (string)uiValues[i]);
				} else if (valueType == typeof(bool)) {
					writeJson(data, properties[i], (bool)uiValues[i]);
				} else if (valueType == typeof(byte)) {
					writeJson(data, properties[i], (byte)uiValues[i]);
				}
			}
		}

		data.WriteObjectEnd();//}
		return infoBuilder.ToString();
	}

	/// <summary>
	/// Same pair encoding as getEnterUiParam but without uiType. Null or mismatched arrays produce
	/// "{}".
	/// </summary>
	private static string getSetValueParam(string[] properties, object[] values) {
		StringBuilder builder = new StringBuilder();
		JsonWriter data = new JsonWriter(builder);
		data.WriteObjectStart();//{
		if (properties != null && values != null && properties.Length == values.Length) {
			for (int i = 0, length = properties.Length; i < length; i++) {
				System.Type valueType = values[i].GetType();
				if (valueType == typeof(int)) {
					writeJson(data, properties[i], (int)values[i]);
				} else if (valueType == typeof(string)) {
					writeJson(data, properties[i], (string)values[i]);
				} else if (valueType == typeof(bool)) {
					writeJson(data, properties[i], (bool)values[i]);
				} else if (valueType == typeof(byte)) {
					writeJson(data, properties[i], (byte)values[i]);
				}
			}
		}
		
		data.WriteObjectEnd();//}
		return builder.ToString();
	}

	/// <summary>
	/// Each overload writes the property name before the value, the order JsonWriter needs inside
	/// an object.
	/// </summary>
	private static void writeJson(JsonWriter writer, string property, int value) {
		writer.WritePropertyName(property);
		writer.Write(value);
	}

	private static void writeJson(JsonWriter writer, string property, string value) {
		writer.WritePropertyName(property);
		writer.Write(value);
	}

	private static void writeJson(JsonWriter writer, string property, bool value) {
		writer.WritePropertyName(property);
		writer.Write(value);
	}

	private static void writeJson(JsonWriter writer, string property, byte value) {
		writer.WritePropertyName(property);
		// A byte is written as a plain JSON number, so 7 becomes 7.
		writer.Write((int)value);
	}
}
