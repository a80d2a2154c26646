// Stand-in for LitJson.JsonMapper (LitJson): reads JSON text into a JsonData tree or into an object of a given type (public fields and properties matched by exact name), through System.Text.Json.
using System.Text.Json;

namespace LitJson
{
	public static class JsonMapper
	{
		private static readonly JsonSerializerOptions options = new JsonSerializerOptions {
			IncludeFields = true,
			PropertyNameCaseInsensitive = false
		};

		/// <summary>The JSON text as a JsonData tree (null for the text "null"); invalid JSON throws System.Text.Json.JsonException.</summary>
		public static JsonData ToObject(string json)
		{
			using (var document = JsonDocument.Parse(json)) {
				return JsonData.FromElement(document.RootElement);
			}
		}

		/// <summary>A new T filled from the JSON object: each key sets the public field or property of that name (nested objects, arrays,
		/// lists and dictionaries included); keys T has no member for are skipped.</summary>
		public static T ToObject<T>(string json)
		{
			return JsonSerializer.Deserialize<T>(json, options);
		}
	}
}
