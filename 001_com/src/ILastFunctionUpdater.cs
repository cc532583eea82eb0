/*
 * Implementers get the FunctionItem from com.think.data.function, not the building one.
 */
using com.think.data.function;

/// <summary>推荐功能变化的接收者</summary>
public interface ILastFunctionUpdater
{
	void UpdateLastFunction(FunctionItem item);
}
