// Stands in for Unity's LayerMask: a fixed table of layer names (Unity's built-in ones, then the game's).
using System;

namespace UnityEngine;

public struct LayerMask
{
	static readonly string[] names = {
		"Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "",
		"Game-Drag", "Game", "Main", "Task", "Clan", "PVE", "Second", "Third", "Four",
		"Pay", "PayHelp", "Guide", "Dialog", "Notice", "Announcement", "Loading", "FPS" };
	public int value;
	public static int NameToLayer(string layerName) => string.IsNullOrEmpty(layerName) ? -1 : Array.IndexOf(names, layerName);
	public static string LayerToName(int layer) => layer >= 0 && layer < names.Length ? names[layer] : "";
	public static implicit operator int(LayerMask m) => m.value;
	public static implicit operator LayerMask(int v) => new LayerMask { value = v };
}
