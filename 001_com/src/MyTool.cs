/*
 * Shared helpers: a Color from 0–255 channels, shortening display strings, sending operation logs
 * to the server, and comparing two floats by ratio.
 */
using System;
using System.Text.RegularExpressions;
using System.Text;
using UnityEngine;
using com.think.io;

/// <summary>MyTool 用于存储一些公用的方法</summary>
public static class MyTool {
    public static Color GetColor(float r, float g, float b, float a = 255){
        return new Color(r / 255, g / 255, b / 255, a / 255);
    }
    public static string GetShortString(string source, int len) {
        // Removes NGUI color tags like [ff0000] and [-], and everything from the first newline on.
        // If the remaining text's byte count exceeds len, it keeps len/2 characters and adds
        // "...". For example, len 10 with 12 bytes keeps 5 characters.
        source = Regex.Replace(source, @"\[([0-9A-Fa-f]{2})+\]|\[-\]|[\n].*", string.Empty);
        int byteCount = Encoding.Default.GetByteCount(source);
        if (byteCount > len) {
            source = source.Substring(0, Math.Min(len / 2, source.Length));
            source += "...";
        }
        source = Regex.Replace(source, @"\n.*", string.Empty);
		return source;
    }

    // 发送日志
    public static void SendLog(GameObject receiver, GameObject button){
        string template = "玩家在{0}界面，点击了{1}按钮";
        string buttonName = button.name;
        UILabel label = button.GetComponentInChildren<UILabel>();
        if (label != null) {
            buttonName += label.text;
        }
        string content = string.Format(template, receiver.name, buttonName);

        // Logs are sent only while the socket is connected; otherwise they are dropped.
        if (SocketClient.instance.IsConnected) {
            RequestFactory.SendOprationRequest(3, 0, 0, content);
        }
    }

    public static void SendLog(string name){
        string content = string.Format("{0}界面打开了", name);

        if (SocketClient.instance.IsConnected) {
            RequestFactory.SendOprationRequest(3, 0, 0, content);
        }
    }

    /// <summary>
    /// Compares the ratio of the larger value to the smaller. 1000 and 1000.5 give 1.0005, within
    /// 1.001, so true. A zero with a positive value gives infinity, and two zeros give NaN, both
    /// false.
    /// </summary>
    public static bool Approximately(float a, float b, float c = 1.001f) {
        float max = Mathf.Max(a, b);
        float min = Mathf.Min(a, b);

        if (max / min <= c) {
            return true;
        }

        return false;
    }
}
