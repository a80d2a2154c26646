// Stand-in for LitJson.JsonData (LitJson): a parsed JSON node (object, array, string, number, boolean); made by JsonMapper.ToObject(string) through System.Text.Json.
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace LitJson
{
	public class JsonData
	{
		private readonly JsonValueKind kind;
		private readonly string text;     // a string node's value, or a number's JSON text
		private readonly bool boolean;
		private readonly Dictionary<string, JsonData> properties;
		private readonly List<string> propertyOrder;
		private readonly List<JsonData> items;

		private JsonData(JsonElement element)
		{
			kind = element.ValueKind;
			switch (kind) {
				case JsonValueKind.Object:
					properties = new Dictionary<string, JsonData>();
					propertyOrder = new List<string>();
					foreach (var property in element.EnumerateObject()) {
						if (!properties.ContainsKey(property.Name)) {
							propertyOrder.Add(property.Name);
						}
						properties[property.Name] = FromElement(property.Value);
					}
					break;
				case JsonValueKind.Array:
					items = new List<JsonData>();
					foreach (var item in element.EnumerateArray()) {
						items.Add(FromElement(item));
					}
					break;
				case JsonValueKind.String:
					text = element.GetString();
					break;
				case JsonValueKind.Number:
					text = element.GetRawText();
					break;
				case JsonValueKind.True:
				case JsonValueKind.False:
					boolean = kind == JsonValueKind.True;
					break;
			}
		}

		// JSON null becomes a null JsonData, as in LitJson.
		internal static JsonData FromElement(JsonElement element)
		{
			return element.ValueKind == JsonValueKind.Null ? null : new JsonData(element);
		}

		/// <summary>The property names of an object node, in the text's order.</summary>
		public ICollection<string> Keys {
			get {
				if (properties == null) {
					throw new InvalidOperationException("Instance of JsonData is not a dictionary");
				}
				return propertyOrder.AsReadOnly();
			}
		}

		/// <summary>The value of an object node's property (null for JSON null); KeyNotFoundException when it has none.</summary>
		public JsonData this[string prop_name] {
			get {
				if (properties == null) {
					throw new InvalidOperationException("Instance of JsonData is not a dictionary");
				}
				return properties[prop_name];
			}
		}

		/// <summary>A string node's value; JSON text for any other node.</summary>
		public override string ToString()
		{
			return kind == JsonValueKind.String ? text : JsonText.Write(Write);
		}

		private static void Write(Utf8JsonWriter writer, JsonData data)
		{
			if (data == null) {
				writer.WriteNullValue();
			} else {
				data.Write(writer);
			}
		}

		private void Write(Utf8JsonWriter writer)
		{
			switch (kind) {
				case JsonValueKind.Object:
					writer.WriteStartObject();
					foreach (var name in propertyOrder) {
						writer.WritePropertyName(name);
						Write(writer, properties[name]);
					}
					writer.WriteEndObject();
					break;
				case JsonValueKind.Array:
					writer.WriteStartArray();
					foreach (var item in items) {
						Write(writer, item);
					}
					writer.WriteEndArray();
					break;
				case JsonValueKind.String:
					writer.WriteStringValue(text);
					break;
				case JsonValueKind.Number:
					writer.WriteRawValue(text);
					break;
				default:
					writer.WriteBooleanValue(boolean);
					break;
			}
		}
	}
}
