/*
 * Receives SDK results as JSON strings and routes them by callbackType to one handler per
 * operation. Each handler then switches on code against the success, cancel and error constants.
 * Login success runs the forced-update check, adds a lock scene for non-Self channels and may send
 * a server login request built from values read back through AndroidGameSdk.getExtraValue. Logout
 * during an account switch clears the queue, socket and scenes, then reloads the login scene. Exit
 * success sends the exit request, saves chat logs and quits. A GetValue request for type 301 is
 * answered through AndroidGameSdk.setValue.
 */
using UnityEngine;
using LitJson;
using com.think.url;
using com.think.io;
using com.think.manager.dialog;

public class AndroidSdkCallback : MonoBehaviour {

	/// <summary>OnGameSdkCallback 这个是SDK回调时呼叫道，可以更改此函数更改回调的方法</summary>
	public void OnGameSdkCallback(string message) {
		// The message must be a JSON object with a string "callbackType", an integer "code" and a
		// "data" entry. The explicit casts and indexing depend on all three being present with
		// those types.
		JsonData root = JsonMapper.ToObject(message);
		string callbackType = (string)root["callbackType"];
		int code = (int)root["code"];
		JsonData data = root["data"];

		// An unrecognised callbackType matches no case and the message is ignored.
		switch (callbackType) {
		case SdkConstant.CALLBACK_TYPE_Dialog:
			onDialog(code, data);
			break;
		case SdkConstant.CALLBACK_TYPE_InitSDK:
			onInitSdk(code, data);
			break;
		case SdkConstant.CALLBACK_TYPE_Login:
			onLogin(code, data);
			break;
		case SdkConstant.CALLBACK_TYPE_Logout:
			onLogout(code, data);
			break;
		case SdkConstant.CALLBACK_TYPE_Pay:
			onPay(code, data);
			break;
		case SdkConstant.CALLBACK_TYPE_EnterUI:
			onEnterUi(code, data);
			break;
		case SdkConstant.CALLBACK_TYPE_ExitSdk:
			onExitSdk(code, data);
			break;
		case SdkConstant.CALLBACK_TYPE_GetValue:
			onGetValue(code, data);
			break;
		}
	}

	/// 使用SDK弹出Dialog的回调函数
	private void onDialog(int code, JsonData data) {
		switch (code) {
		case SdkConstant.CODE_DIALOG_Process:
			break;
		case SdkConstant.CODE_DIALOG_CloseProcess:
			break;
		case SdkConstant.CODE_DIALOG_Error:
			break;
		}
	}

	/// 初始化SDK的回调函数
	private void onInitSdk(int code, JsonData data) {
		switch (code) {
		case SdkConstant.CODE_Success:
			break;
		case SdkConstant.CODE_Cancel:
			break;
		case SdkConstant.CODE_Error:
			// Only the error code reaches the player; success and cancel do nothing here.
			DialogManager.instance.OpenDialog("初始化SDK失败");
			break;
		}
	}

	/// 登陆SDK的回调函数
	private void onLogin(int code, JsonData data) {
		switch (code) {
		case SdkConstant.CODE_Success:
			// A required APK update takes priority: it opens the version dialog and breaks before
			// the lock scene or login request.
			if (SceneManager.Instance.versionController.isMustUpdateApk()) {
				SceneManager.Instance.versionController.openVersionDialog();
				break;
			}
			// Non-Self channels get a lock scene with a 10-second minimum time added before the
			// server login request is sent.
			if (GameInfo.instance.SdkType != SdkConstant.SdkType_Self) {
				com.think.data.cache.lockscene.LockSceneItem item = new com.think.data.cache.lockscene.LockSceneItem();
				item.Style = (byte)1;
				item.Responses = new byte[]{2, 3};
				item.ResponseTypes = new byte[]{99, 99};
				item.MinTime = 10f;
				SceneManager.Instance.AddLockScene(item);
			}
			if (GameInfo.instance.LoginRequestType > 0) {
				sendLoginRequest();
			}
			break;
		case SdkConstant.CODE_Cancel:
			break;
		case SdkConstant.CODE_Error:
			DialogManager.instance.OpenDialog("登录失败");
			break;
		}
	}

	/// <summary>
	/// Reads three SDK values by the codes 101, 102 and 103 into username, token and productId. It
	/// connects to the login server address from URLSelector before asking RequestFactory for the
	/// login request.
	/// </summary>
	private void sendLoginRequest(){
		string username = AndroidGameSdk.getExtraValue(101);
		string token = AndroidGameSdk.getExtraValue(102);
		string productId = AndroidGameSdk.getExtraValue(103);
		Utils.ConnectToServer (URLSelector.instance.LoginServerIp, URLSelector.instance.LoginServerPort);
		RequestFactory.GetLoginRequest((byte)GameInfo.instance.LoginRequestType, username, token, productId);
	}

	/// 登出SDK的回调函数
	private void onLogout(int code, JsonData data) {
		switch (code) {
		case SdkConstant.CODE_Success:
			// Teardown only happens when an account change is flagged. Otherwise a successful
			// logout changes nothing in the game.
			if (GameInfo.instance.ChangeUserAccount) {
				// Order matters: queued work is reset and the socket disconnected before scenes
				// are released, so nothing left over runs against the old session.
				QueueCache.instance.reset();
				SocketClient.instance.Disconnect();
				SceneManager.Instance.Release();
				
				SceneManager.Instance.RemoveSceneId(50113);
				SceneManager.Instance.RemoveScene(50113);
				SceneManager.Instance.RemoveSceneId(50003);
				SceneManager.Instance.RemoveScene(50003);
				SceneManager.Instance.RemoveSceneId(50124);
				SceneManager.Instance.RemoveScene(50124);
				SceneManager.Instance.RemoveSceneId(50125);
				SceneManager.Instance.RemoveScene(50125);
				SceneManager.Instance.RemoveSceneId(50126);
				SceneManager.Instance.RemoveScene(50126);
				SceneManager.Instance.RemoveSceneId(60305);
				SceneManager.Instance.RemoveScene(60305);
				SceneManager.Instance.RemoveSceneId(60030);
				SceneManager.Instance.RemoveScene(60030);
				
				// The login scene 50101 is removed along with the others and then loaded again
				// with LoginViewScript.
				SceneManager.Instance.RemoveSceneId(50101);
				SceneManager.Instance.RemoveScene(50101);
				
				SceneManager.Instance.loadScene<LoginViewScript>(50101);
			}
			break;
		case SdkConstant.CODE_Cancel:
			break;
		case SdkConstant.CODE_Error:
			break;
		}
	}

	/// 充值SDK的回调函数
	private void onPay(int code, JsonData data) {
		switch (code) {
		case SdkConstant.CODE_Success:
			// The success text depends on the channel: none for SdkType_Self, "order submitted"
			// for SdkType_Cooguo, and "recharge succeeded" for the rest.
			switch(GameInfo.instance.SdkType) {
			case SdkConstant.SdkType_Self:
				break;
			case SdkConstant.SdkType_Cooguo:
				DialogManager.instance.OpenDialog("订单已提交");
				break;
			default:
				DialogManager.instance.OpenDialog("充值成功");
				break;
			}
			break;
		case SdkConstant.CODE_Cancel:
			break;
		case SdkConstant.CODE_Error:
			// On error, data must be a JSON string; its text is shown to the player as is.
			string message = (string)data;
			DialogManager.instance.OpenDialog(message);
			break;
		}
	}

	/// 使用SDK进入UI的回调函数
	private void onEnterUi(int code, JsonData data) {
		switch (code) {
		case SdkConstant.CODE_Success:
			break;
		case SdkConstant.CODE_Cancel:
			break;
		case SdkConstant.CODE_Error:
			break;
		}
	}

	/// 退出SDK的回调函数
	private void onExitSdk(int code, JsonData data) {
		switch (code) {
		case SdkConstant.CODE_Success:
			// Quitting on SDK exit happens only when UseSdkExitUI is set. The exit request and
			// chat-log save run first so both happen before Application.Quit.
			if (GameInfo.instance.UseSdkExitUI) {
				RequestFactory.sendExitGameRequest(null);
				com.think.manager.chat.ChatManager.instance.AllFriendChatLogSave();
				Application.Quit();
			}
			break;
		case SdkConstant.CODE_Cancel:
			break;
		case SdkConstant.CODE_Error:
			break;
		}
	}

	/// 获取SDK参数的回调函数
	private void onGetValue(int code, JsonData data) {
		switch (code) {
		case SdkConstant.CODE_Success:
			// data carries the requested value type as text, for example "301", which is parsed to
			// an int.
			int valueType = System.Convert.ToInt32(data.ToString());
			switch(valueType) {
			case 301:
				string ip = Network.player.ipAddress;
				// Answers with {"localIp":address}. The string array is accepted as object[], and
				// each element is written as a string pair by getSetValueParam.
				AndroidGameSdk.setValue(new string[]{"localIp"}, new string[]{ip});
				break;
			}
			break;
		}
	}
}
