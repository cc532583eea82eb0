// Stands in for Unity's Coroutine: a running StartCoroutine, also something a coroutine can yield on.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

public sealed class Coroutine : YieldInstruction
{
	internal MonoBehaviour m;
	internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
	internal double wait;
	internal Coroutine on;
	internal bool done;
	internal int frame;
}
