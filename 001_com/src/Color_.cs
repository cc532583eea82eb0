/*
 * Color helpers. Quality levels map to hex strings, which GetTraitColor parses into a Color.
 * Server and cooldown states map to fixed colors. GetColor scales 0–255 channels to Unity's 0–1
 * range.
 */
using UnityEngine;

/// <summary>Color_ 游戏中用到的颜色</summary>
public static class Color_ {
	// 品质：白、绿、蓝、红、深红、黄
	private static readonly string[] TRAIT_COLORS = { "FFFFFF", "09830C", "0070C0", "FF0000", "D30E17", "FFFF00" };

	public static Color GetColor(int r, int g, int b) {
		return new Color(r / 255f, g / 255f, b / 255f);
	}

	public static string GetTraitColorStringValue(int trait) {
		// Negative qualities, or ones past the table's end, fall back to the first entry.
		return trait >= 0 && trait < TRAIT_COLORS.Length ? TRAIT_COLORS[trait] : TRAIT_COLORS[0];
	}

	public static Color GetTraitColor(int trait) {
		// The string is parsed as base 16 and split into bytes; for example 1020FF gives r 16, g
		// 32, b 255.
		int v = System.Convert.ToInt32(GetTraitColorStringValue(trait), 16);
		return GetColor(v >> 16, v >> 8 & 0xFF, v & 0xFF);
	}

	// 0 维护 1 通畅 2 良好 3 爆满
	public static Color GetServerState(int state) {
		switch (state) {
		case 1: return Color.green;
		case 2: return Color.yellow;
		case 3: return GetColor(255, 0, 0);
		// State 0 and any unlisted state show grey.
		default: return GetColor(128, 128, 128);
		}
	}

	// CD：0 空闲 1 可用 其他 不可用
	public static Color GetCdColor(int color) {
		return color == 0 ? Color.white : color == 1 ? Color.green : GetColor(255, 0, 0);
	}
}
