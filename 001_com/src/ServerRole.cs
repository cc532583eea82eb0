/// <summary>服务器上的一个角色</summary>
public class ServerRole
{
	/// <summary>
	/// Plain settable data; nothing here fills or checks these values.
	/// </summary>
	public int Icon { get; set; }

	public string UserName { get; set; }

	public int Level { get; set; }
}
