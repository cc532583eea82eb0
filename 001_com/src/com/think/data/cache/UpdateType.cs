namespace com.think.data.cache
{
	/// <summary>缓存数据的变化方式(各界面的不同写法指向同一值)</summary>
	public enum UpdateType
	{
		ADD = 0,
		Add = ADD,
		add = ADD,
		UPDATE = 1,
		Update = UPDATE,
		update = UPDATE,
		REFRESH = UPDATE,
		Select = UPDATE,
		Response = UPDATE,
		PutOn = UPDATE,
		DELETE = 2,
		Delete = DELETE,
		DEL = DELETE,
		remove = DELETE,
		// MJViewScript's name for a stack used up (it counts the books again)
		phases = DELETE,
		Intensify = 3
	}
}
