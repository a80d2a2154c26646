// Stand-in for Boomlagoon.JSON.JSONArray (Boomlagoon JSON, the project's modified copy): an ordered list of JSONValue, enumerable with foreach.
using System.Collections;
using System.Collections.Generic;
using System.Text.Json;

namespace Boomlagoon.JSON
{
	/// <summary>
	/// Keeps values in order, a null added becoming a JSON null, read and written through
	/// System.Text.Json.
	/// </summary>
	public class JSONArray : IEnumerable<JSONValue>
	{
		private readonly List<JSONValue> values = new List<JSONValue>();

		public void Add(JSONValue value)
		{
			values.Add(value ?? new JSONValue(JSONValueType.Null));
		}

		public IEnumerator<JSONValue> GetEnumerator()
		{
			return values.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		internal static JSONArray FromElement(JsonElement element)
		{
			var array = new JSONArray();
			foreach (var item in element.EnumerateArray()) {
				array.values.Add(JSONValue.FromElement(item));
			}
			return array;
		}

		internal void Write(Utf8JsonWriter writer)
		{
			writer.WriteStartArray();
			foreach (var value in values) {
				value.Write(writer);
			}
			writer.WriteEndArray();
		}
	}
}
