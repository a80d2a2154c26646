/*
 * Opens the bug report popup, with onClose as its close callback.
 */
using System;

public class ReportBugPopup : IngamePopup {
	public static void ShowPopup(Action onClose) {
		Open<ReportBugPopup>(onClose);
	}
}
