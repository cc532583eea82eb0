// Stand-in for LitJson's JsonData: a parsed JSON value (object, array, string, number or bool).
using System.Collections.Generic;
using System.Globalization;

namespace LitJson
{
	public class JsonData
	{
		internal Dictionary<string, JsonData> obj;
		internal List<JsonData> arr;
		internal object value;

		public int Count
		{
			// Count is 0 for a value that is not a collection here; LitJson throws
			// InvalidOperationException.
			get { return obj != null ? obj.Count : arr != null ? arr.Count : 0; }
		}

		public ICollection<string> Keys
		{
			get { return obj != null ? (ICollection<string>)obj.Keys : new string[0]; }
		}

		public JsonData this[string key]
		{
			get
			{
				// A missing key gives null in this stub, unlike LitJson, which throws
				// KeyNotFoundException.
				JsonData d = null;
				if (obj != null) obj.TryGetValue(key, out d);
				return d;
			}
		}

		public JsonData this[int index]
		{
			get { return arr != null ? arr[index] : null; }
		}

		public void Clear()
		{
			if (obj != null) obj.Clear();
			if (arr != null) arr.Clear();
		}

		public override string ToString()
		{
			if (value is double) return ((double)value).ToString(CultureInfo.InvariantCulture);
			return value != null ? value.ToString() : obj != null ? "JsonData object" : arr != null ? "JsonData array" : "";
		}

		public static explicit operator string(JsonData d) { return d.value as string; }
		public static explicit operator int(JsonData d) { return System.Convert.ToInt32(d.value, CultureInfo.InvariantCulture); }
		public static explicit operator long(JsonData d) { return System.Convert.ToInt64(d.value, CultureInfo.InvariantCulture); }
		public static explicit operator double(JsonData d) { return System.Convert.ToDouble(d.value, CultureInfo.InvariantCulture); }
		public static explicit operator bool(JsonData d) { return (bool)d.value; }
	}
}
