/*
 * Decides whether the running client is older than a required minimum version, opens an update
 * notice when it is, and reads text assets stored under Resources/json.
 */
using System;
using UnityEngine;

/// <summary>VersionController 客户端版本检查与配置文本读取</summary>
public class VersionController : MonoBehaviour {
	/// 要求的最低客户端版本（由启动设置 TK_MIN_APK_VERSION），空为不要求
	public string minApkVersion = string.Empty;

	public bool isMustUpdateApk() {
		Version min, current;
		// Returns false when either string fails to parse, so an empty minApkVersion never forces
		// an update; e.g. client 1.2.0 against minimum 1.3 gives true.
		return Version.TryParse(minApkVersion, out min) && Version.TryParse(GameInfo.instance.ClientVersion, out current) && current < min;
	}

	public void openVersionDialog() {
		GameObject go = Utils.getInst(SceneManager.Instance.noticeView.root.gameObject, Resources.Load("prefab/component/UpdateNotice"));
		UpdateNoticeScript notice = go.GetComponentInChildren<UpdateNoticeScript>();
		notice.mUpadateGame = new UpadateGame("当前版本过低，请下载最新版本", string.Empty, minApkVersion, true, null, null);
		notice.Init();
	}

	/// Resources/json/下的配置文本
	public string loadText(string name) {
		TextAsset text = Resources.Load("json/" + name) as TextAsset;
		// Null when no TextAsset exists at that path.
		return text == null ? null : text.text;
	}
}
