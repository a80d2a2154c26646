// Stand-in for NGUI's Localization: English strings by key, read once from Resources/Localization.txt
// (a `KEY,English` header line, then `key,value` lines; the value is the rest of the line, commas included).
using System.Collections.Generic;
using UnityEngine;

public static class Localization {
	static Dictionary<string, string> mDictionary;

	// The string for key; the key itself when there is none, as NGUI answers.
	public static string Get(string key, bool warnIfMissing = true) {
		if (string.IsNullOrEmpty(key)) return key;
		string value;
		if (Load().TryGetValue(key, out value)) return value;
		if (warnIfMissing) Debug.LogWarning("Localization key not found: '" + key + "'");
		return key;
	}

	// Reads the file on first use; a missing file gives no entries and is looked for again next time.
	static Dictionary<string, string> Load() {
		if (mDictionary != null) return mDictionary;
		TextAsset asset = Resources.Load("Localization") as TextAsset;
		if (asset == null) return new Dictionary<string, string>();
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		string[] lines = asset.text.Split('\n');
		for (int i = 1; i < lines.Length; ++i) {
			int comma = lines[i].IndexOf(',');
			if (comma > 0) dictionary[lines[i].Substring(0, comma)] = lines[i].Substring(comma + 1).TrimEnd('\r');
		}
		mDictionary = dictionary;
		return mDictionary;
	}
}
