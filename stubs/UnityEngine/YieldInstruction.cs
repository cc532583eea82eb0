// Stands in for Unity's YieldInstruction: base of what coroutines yield.
namespace UnityEngine;

public class YieldInstruction { }
