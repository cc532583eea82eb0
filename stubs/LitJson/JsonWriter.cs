// Stand-in for LitJson's JsonWriter: writes a JSON object into a StringBuilder, handed on to System.Text.Json.
using System.IO;
using System.Text;
using System.Text.Json;

namespace LitJson
{
	public class JsonWriter
	{
		private readonly StringBuilder builder;
		private readonly MemoryStream stream = new MemoryStream();
		private readonly Utf8JsonWriter writer;
		private int depth;

		public JsonWriter(StringBuilder builder)
		{
			this.builder = builder;
			writer = new Utf8JsonWriter(stream);
		}

		public void WriteObjectStart() { writer.WriteStartObject(); depth++; }
		public void WritePropertyName(string name) { writer.WritePropertyName(name); }
		public void Write(string value) { writer.WriteStringValue(value); }
		public void Write(int value) { writer.WriteNumberValue(value); }
		public void Write(bool value) { writer.WriteBooleanValue(value); }

		public void WriteObjectEnd()
		{
			writer.WriteEndObject();
			// Output reaches the builder only when the outer object closes; LitJson appends each
			// token immediately.
			if (--depth == 0)
			{
				writer.Flush();
				builder.Append(Encoding.UTF8.GetString(stream.ToArray()));
			}
		}
	}
}
