using System;
using UnityEngine;
using com.think.manager.dialog;

/// <summary>VersionController 客户端版本检查与配置文本读取</summary>
public class VersionController : MonoBehaviour {
	/// 服务端要求的最低客户端版本，空为不要求
	public string minApkVersion = string.Empty;

	public bool isMustUpdateApk() {
		Version min, current;
		return Version.TryParse(minApkVersion, out min) && Version.TryParse(GameInfo.instance.ClientVersion, out current) && current < min;
	}

	public void openVersionDialog() {
		DialogManager.instance.OpenDialog("当前版本过低，请下载最新版本" + minApkVersion);
	}

	/// Resources/json/下的配置文本
	public string loadText(string name) {
		TextAsset text = Resources.Load("json/" + name) as TextAsset;
		return text == null ? null : text.text;
	}
}
