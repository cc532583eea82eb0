/// <summary>
/// A plain data pair of an event number and a display name.
/// </summary>
public class NaviPaneItem
{
	public int Event { get; set; }
	public string Name { get; set; }
}
