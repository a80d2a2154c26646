// Stand-in for UnityEngine.PlayerPrefs (Unity engine): saved preferences, kept in memory (UnityHost.Reset clears them).
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Values live only in memory; Save writes nothing, unlike Unity, which persists them.
	/// </summary>
	public class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		static T Get<T>(string key, T defaultValue) => values.TryGetValue(key, out var v) && v is T t ? t : defaultValue;

		public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
		public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetString(string key, string value) => values[key] = value;
		public static void DeleteAll() => values.Clear();
		public static void Save() { }
	}
}
