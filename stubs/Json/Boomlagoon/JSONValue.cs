// Stand-in for Boomlagoon.JSON.JSONValue (Boomlagoon JSON, the project's modified copy): one JSON value; implicit conversions make JsonObject.Add(key, x) take numbers, bools, strings, arrays and objects.
using System.Text.Json;

namespace Boomlagoon.JSON
{
	/// <summary>
	/// Holds one JSON value tagged by Type. Null string, object or array arguments give a Null
	/// value. AsLong prefers the exact whole number read from JSON, else truncates Number, giving 0
	/// for NaN and clamping to the long range. Write emits whole doubles under 9.2e18 in magnitude
	/// without a fraction, so 3.0 becomes 3, and other finite ones as doubles.
	/// </summary>
	public class JSONValue
	{
		public JSONValueType Type { get; private set; }
		public string Str { get; private set; }
		public double Number { get; private set; }
		public JsonObject Obj { get; private set; }
		public JSONArray Array { get; private set; }
		public bool Boolean { get; private set; }

		// A number read from JSON text as a whole number keeps its exact value here (doubles lose digits past 2^53).
		internal long? exactLong;

		public JSONValue(JSONValueType type)
		{
			Type = type;
		}

		public JSONValue(string str)
		{
			if (str == null) {
				Type = JSONValueType.Null;
				return;
			}
			Type = JSONValueType.String;
			Str = str;
		}

		public JSONValue(double number)
		{
			Type = JSONValueType.Number;
			Number = number;
		}

		public JSONValue(JsonObject obj)
		{
			if (obj == null) {
				Type = JSONValueType.Null;
				return;
			}
			Type = JSONValueType.Object;
			Obj = obj;
		}

		public JSONValue(JSONArray array)
		{
			if (array == null) {
				Type = JSONValueType.Null;
				return;
			}
			Type = JSONValueType.Array;
			Array = array;
		}

		public JSONValue(bool boolean)
		{
			Type = JSONValueType.Boolean;
			Boolean = boolean;
		}

		public static implicit operator JSONValue(string str)
		{
			return new JSONValue(str);
		}

		public static implicit operator JSONValue(double number)
		{
			return new JSONValue(number);
		}

		public static implicit operator JSONValue(JsonObject obj)
		{
			return new JSONValue(obj);
		}

		public static implicit operator JSONValue(JSONArray array)
		{
			return new JSONValue(array);
		}

		public static implicit operator JSONValue(bool boolean)
		{
			return new JSONValue(boolean);
		}

		internal long AsLong()
		{
			if (exactLong.HasValue) {
				return exactLong.Value;
			}
			if (double.IsNaN(Number)) {
				return 0;
			}
			if (Number >= long.MaxValue) {
				return long.MaxValue;
			}
			if (Number <= long.MinValue) {
				return long.MinValue;
			}
			return (long)Number;
		}

		internal static JSONValue FromElement(JsonElement element)
		{
			switch (element.ValueKind) {
				case JsonValueKind.Object:
					return new JSONValue(JsonObject.FromElement(element));
				case JsonValueKind.Array:
					return new JSONValue(JSONArray.FromElement(element));
				case JsonValueKind.String:
					return new JSONValue(element.GetString());
				case JsonValueKind.Number:
					var number = new JSONValue(element.GetDouble());
					long whole;
					if (element.TryGetInt64(out whole)) {
						number.exactLong = whole;
					}
					return number;
				case JsonValueKind.True:
					return new JSONValue(true);
				case JsonValueKind.False:
					return new JSONValue(false);
				default:
					return new JSONValue(JSONValueType.Null);
			}
		}

		internal void Write(Utf8JsonWriter writer)
		{
			switch (Type) {
				case JSONValueType.String:
					writer.WriteStringValue(Str);
					break;
				case JSONValueType.Number:
					WriteNumber(writer);
					break;
				case JSONValueType.Object:
					Obj.Write(writer);
					break;
				case JSONValueType.Array:
					Array.Write(writer);
					break;
				case JSONValueType.Boolean:
					writer.WriteBooleanValue(Boolean);
					break;
				default:
					writer.WriteNullValue();
					break;
			}
		}

		private void WriteNumber(Utf8JsonWriter writer)
		{
			if (exactLong.HasValue) {
				writer.WriteNumberValue(exactLong.Value);
			} else if (double.IsNaN(Number) || double.IsInfinity(Number)) {
				// JSON has no NaN or infinity; null reads back as "no number" (GetNumber gives NaN).
				writer.WriteNullValue();
			} else if (Number == System.Math.Floor(Number) && System.Math.Abs(Number) < 9.2e18) {
				writer.WriteNumberValue((long)Number);
			} else {
				writer.WriteNumberValue(Number);
			}
		}
	}
}
