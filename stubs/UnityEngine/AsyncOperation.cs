// Stands in for Unity's AsyncOperation: here every operation is already done.
namespace UnityEngine;

public class AsyncOperation : YieldInstruction
{
	public bool isDone => true;
	public float progress => 1f;
}
