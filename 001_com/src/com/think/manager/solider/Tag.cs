/*
 * String constants for the Solider data: the version name, the XML item name and the keys of each
 * item's fields.
 */
namespace com.think.manager.solider
{
	class Tag
	{
		public const string VERSION_NAME = "Solider";
		
		public const string XML_ITEM = "solider";
		
		public const string ID = "id";
		
		public const string IMAGE = "image";
		
		public const string NAME = "name";
		
		public const string POSITION = "position";
		
		public const string HOLD = "hold";
		
		public const string AUDIO = "audio";
		
		public const string AUDIO_SKILL = "skillAudio";
	}
}
