// Stands in for Unity's SkinnedMeshRenderer.
namespace UnityEngine;

public class SkinnedMeshRenderer : Renderer { }
