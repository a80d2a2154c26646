/*
 * Writes messages to the Unity log with an "[Ixty]" prefix, and only when isDebug is true.
 */
using UnityEngine;

public static class IxtyLogger {
	public static void Log (string message, bool isDebug) {
		if (isDebug) {
			Debug.Log ("[Ixty] " + message);
		}
	}

	public static void Log (string tag, string message, bool isDebug) {
		Log (tag + ": " + message, isDebug);
	}
}
