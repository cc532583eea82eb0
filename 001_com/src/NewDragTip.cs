/// <summary>NewDragTip 新功能提示</summary>
public class NewDragTip {
	/// 功能按钮状态（FunctionNotify.SetState）
	public static class NewDragTipType {
		/// <summary>
		/// Nested in a static class, so callers write
		/// NewDragTip.NewDragTipType.ClearNewFunctionTip.
		/// </summary>
		public const int ClearNewFunctionTip = 3;
	}
}
