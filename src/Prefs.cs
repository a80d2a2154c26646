using UnityEngine;

// The game's saved settings (PlayerPrefs), by PrefsKind.
public static class Prefs {
	public static int GetInt(PrefsKind key, int defaultValue) {
		return PlayerPrefs.GetInt(key.ToString(), defaultValue);
	}

	public static void SetInt(PrefsKind key, int value) {
		PlayerPrefs.SetInt(key.ToString(), value);
	}

	public static void Save() {
		PlayerPrefs.Save();
	}
}
