// Stand-in for LitJson's JsonMapper: reading JSON into JsonData or into a class's public members, and writing objects,
// handed on to System.Text.Json.
using System.Collections.Generic;
using System.Text.Json;

namespace LitJson
{
	public static class JsonMapper
	{
		private static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

		public static JsonData ToObject(string json)
		{
			// Malformed JSON throws System.Text.Json's JsonException here, not LitJson's own
			// JsonException.
			using (JsonDocument doc = JsonDocument.Parse(json))
			{
				return Convert(doc.RootElement);
			}
		}

		public static T ToObject<T>(string json)
		{
			return JsonSerializer.Deserialize<T>(json, options);
		}

		public static string ToJson(object obj)
		{
			return JsonSerializer.Serialize(obj, obj == null ? typeof(object) : obj.GetType(), options);
		}

		private static JsonData Convert(JsonElement e)
		{
			JsonData d = new JsonData();
			switch (e.ValueKind)
			{
				case JsonValueKind.Object:
					d.obj = new Dictionary<string, JsonData>();
					foreach (JsonProperty p in e.EnumerateObject()) d.obj[p.Name] = Convert(p.Value);
					break;
				case JsonValueKind.Array:
					d.arr = new List<JsonData>();
					foreach (JsonElement i in e.EnumerateArray()) d.arr.Add(Convert(i));
					break;
				case JsonValueKind.String: d.value = e.GetString(); break;
				case JsonValueKind.Number:
					int n;
					long l;
					if (e.TryGetInt32(out n)) d.value = n;
					else if (e.TryGetInt64(out l)) d.value = l;
					else d.value = e.GetDouble();
					break;
				case JsonValueKind.True: d.value = true; break;
				case JsonValueKind.False: d.value = false; break;
				default: return null;
			}
			return d;
		}
	}
}
