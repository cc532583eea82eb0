/*
 * A static switch gates each level. Log and Info write to Unity's normal log and Error to its
 * error log, with Info first turning any object into a string.
 */
using UnityEngine;

/// <summary>Logger 日志，各类可单独关闭</summary>
public static class Logger {
	public static bool handleLog = true;
	public static bool handleInfo = true;
	public static bool handleWarning = true;
	public static bool handleError = true;
	public static bool handleException = true;

	public static void Log(string message) {
		if (handleLog) {
			Debug.Log(message);
		}
	}

	public static void Info(object message) {
		if (handleInfo) {
			Debug.Log(System.Convert.ToString(message));
		}
	}

	public static void Error(string message) {
		if (handleError) {
			Debug.LogError(message);
		}
	}
}
