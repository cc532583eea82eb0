/*
 * One guide step from json/guide. Steps run in file order, and steps of types 4 and 11 go to
 * function notifiers.
 */
namespace com.think.manager.guide
{
	public class GuideItem
	{
		public int Id { get; set; }
		public byte Type { get; set; }
		public string Message { get; set; }
		public int Icon { get; set; }
		public byte Postion { get; set; }
		public string Uid { get; set; }
		public int ControlFunctionId { get; set; }
		public int FinishOperationid { get; set; }
	}
}
