// Helper of the JSON stand-ins and the Ixty bridge (no vendor type): writes values as compact JSON text through System.Text.Json's Utf8JsonWriter.
using System;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

internal static class JsonText
{
	private static readonly JsonWriterOptions options = new JsonWriterOptions {
		Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
		Indented = false
	};

	public static string Write(Action<Utf8JsonWriter> write)
	{
		using (var stream = new MemoryStream()) {
			using (var writer = new Utf8JsonWriter(stream, options)) {
				write(writer);
			}
			return Encoding.UTF8.GetString(stream.ToArray());
		}
	}
}
