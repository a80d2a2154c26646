using UnityEngine;

public static class ScreenSizeListener {
	// A landscape screen.
	public static bool IsWide() {
		return Screen.width > Screen.height;
	}
}
