// Stand-in for NGUI's Localization: English strings by key, read once from Resources/Localization.txt
// (CSV: a `KEY,English` header line, then `key,value` lines; "quoted" values may hold commas and "" for a quote; \n is a newline).
using System.Collections.Generic;
using System.Text;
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
		List<List<string>> rows = ReadCsv(asset.text);
		for (int i = 1; i < rows.Count; ++i) {
			List<string> row = rows[i];
			if (row.Count < 2 || string.IsNullOrEmpty(row[0])) continue;
			dictionary[row[0]] = row[1].Replace("\\n", "\n");
		}
		mDictionary = dictionary;
		return mDictionary;
	}

	static List<List<string>> ReadCsv(string text) {
		List<List<string>> rows = new List<List<string>>();
		List<string> row = new List<string>();
		StringBuilder field = new StringBuilder();
		bool quoted = false;
		for (int i = 0; i < text.Length; ++i) {
			char c = text[i];
			if (quoted) {
				if (c != '"') field.Append(c);
				else if (i + 1 < text.Length && text[i + 1] == '"') {
					field.Append('"');
					++i;
				} else quoted = false;
			} else if (c == '"') {
				quoted = true;
			} else if (c == ',') {
				row.Add(field.ToString());
				field.Length = 0;
			} else if (c == '\n' || c == '\r') {
				if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') ++i;
				row.Add(field.ToString());
				field.Length = 0;
				rows.Add(row);
				row = new List<string>();
			} else {
				field.Append(c);
			}
		}
		if (field.Length > 0 || row.Count > 0) {
			row.Add(field.ToString());
			rows.Add(row);
		}
		return rows;
	}
}
