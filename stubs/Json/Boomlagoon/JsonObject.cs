// Stand-in for Boomlagoon.JSON.JsonObject (Boomlagoon JSON as the project modified it: class JsonObject, GetLong added): keyed JSON values, parsed and written by System.Text.Json.
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace Boomlagoon.JSON
{
	public class JsonObject
	{
		// Keys in the order they were first added; Add with a known key replaces the value in place.
		private readonly List<string> keys = new List<string>();
		private readonly Dictionary<string, JSONValue> values = new Dictionary<string, JSONValue>();

		public void Add(string key, JSONValue value)
		{
			if (!values.ContainsKey(key)) {
				keys.Add(key);
			}
			values[key] = value ?? new JSONValue(JSONValueType.Null);
		}

		private JSONValue Find(string key, JSONValueType type)
		{
			JSONValue value;
			if (key != null && values.TryGetValue(key, out value) && value.Type == type) {
				return value;
			}
			return null;
		}

		/// <summary>The string at key; string.Empty when the key is missing or holds no string.</summary>
		public string GetString(string key)
		{
			var value = Find(key, JSONValueType.String);
			return value == null ? string.Empty : value.Str;
		}

		/// <summary>The number at key; NaN when the key is missing or holds no number.</summary>
		public double GetNumber(string key)
		{
			var value = Find(key, JSONValueType.Number);
			return value == null ? double.NaN : value.Number;
		}

		/// <summary>The number at key as a whole number (fraction dropped); 0 when the key is missing or holds no number.</summary>
		public long GetLong(string key)
		{
			var value = Find(key, JSONValueType.Number);
			return value == null ? 0 : value.AsLong();
		}

		/// <summary>The boolean at key; false when the key is missing or holds no boolean.</summary>
		public bool GetBoolean(string key)
		{
			var value = Find(key, JSONValueType.Boolean);
			return value != null && value.Boolean;
		}

		/// <summary>The object at key; null when the key is missing or holds no object.</summary>
		public JsonObject GetObject(string key)
		{
			var value = Find(key, JSONValueType.Object);
			return value == null ? null : value.Obj;
		}

		/// <summary>The array at key; null when the key is missing or holds no array.</summary>
		public JSONArray GetArray(string key)
		{
			var value = Find(key, JSONValueType.Array);
			return value == null ? null : value.Array;
		}

		/// <summary>Parses JSON text whose top is an object; null when the text is not valid JSON or not an object.</summary>
		public static JsonObject Parse(string jsonString)
		{
			if (string.IsNullOrEmpty(jsonString)) {
				return null;
			}
			try {
				using (var document = JsonDocument.Parse(jsonString)) {
					if (document.RootElement.ValueKind != JsonValueKind.Object) {
						return null;
					}
					return FromElement(document.RootElement);
				}
			} catch (JsonException) {
				return null;
			}
		}

		internal static JsonObject FromElement(JsonElement element)
		{
			var obj = new JsonObject();
			foreach (var property in element.EnumerateObject()) {
				obj.Add(property.Name, JSONValue.FromElement(property.Value));
			}
			return obj;
		}

		internal void Write(Utf8JsonWriter writer)
		{
			writer.WriteStartObject();
			foreach (var key in keys) {
				writer.WritePropertyName(key);
				values[key].Write(writer);
			}
			writer.WriteEndObject();
		}

		/// <summary>The object as compact JSON text.</summary>
		public override string ToString()
		{
			return JsonText.Write(Write);
		}
	}
}
