/*
 * Adds extension methods that change one axis of a Transform's world or local position, or set a
 * Color from 0–255 channel values.
 */
using UnityEngine;

/// 为Unity常用类创建扩展方法
public static class Extensions {
    /// Transform类的Position属性扩展方法

    public static void SetPositionX(this Transform t, float newX) {
        // Transform.position returns a copy, so each axis setter rebuilds the whole vector and
        // assigns it back.
        t.position = new Vector3(newX, t.position.y, t.position.z);
    }

    public static void SetPositionY(this Transform t, float newY) {
        t.position = new Vector3(t.position.x, newY, t.position.z);
    }

    public static void SetPositionZ(this Transform t, float newZ) {
        t.position = new Vector3(t.position.x, t.position.y, newZ);
    }

    /// Color颜色值扩展方法
    public static void SetColor(ref this Color c, float r, float g, float b, float a) {
        // Takes 0–255 channels, for example (255,128,0,255) becomes (1, about 0.502, 0, 1). `ref
        // this` is needed because Color is a struct, so the change must reach the caller's
        // variable.
        c = new Color(r / 255, g / 255, b / 255, a / 255);
    }

    public static void SetLocalPositionZ(this Transform t, float newZ) {
        t.localPosition = new Vector3(t.localPosition.x, t.localPosition.y, newZ);
    }

    public static void AddLocalPositionY(this Transform t, float addY) {
        t.localPosition = new Vector3(t.localPosition.x, t.localPosition.y + addY, t.localPosition.z);
    }
}
