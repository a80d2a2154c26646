using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Utils {
	// Writes each non-ASCII character as \uXXXX.
	public static string EncodeNonAsciiCharacters(string value) {
		if (value == null) {
			return null;
		}
		StringBuilder sb = new StringBuilder();
		foreach (char c in value) {
			if (c > 127) {
				sb.Append("\\u").Append(((int)c).ToString("x4"));
			} else {
				sb.Append(c);
			}
		}
		return sb.ToString();
	}

	// Turns each \uXXXX back into its character.
	public static string DecodeEncodedNonAsciiCharacters(string value) {
		if (value == null) {
			return null;
		}
		return Regex.Replace(value, @"\\u(?<Value>[a-fA-F0-9]{4})",
			m => ((char)int.Parse(m.Groups["Value"].Value, NumberStyles.HexNumber)).ToString());
	}

	// The enum value a JSON field names; the default when the field is empty, an unknown name is logged.
	public static T ParseEnum<T>(string text, T defaultValue) where T : struct {
		try {
			var sourceString = DecodeEncodedNonAsciiCharacters(text);
			if (!string.IsNullOrEmpty(sourceString)) {
				return (T)Enum.Parse(typeof(T), sourceString);
			}
		} catch (Exception ex) {
			Debug.LogError("Enum parse error " + ex);
		}
		return defaultValue;
	}

	public static void OpenURL(string url) {
		Application.OpenURL(url);
	}

	// An argument of the web page the game runs in; the game runs in no web page here, so there is none.
	public static string GetWebArgument(string name) {
		return string.Empty;
	}
}
