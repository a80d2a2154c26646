using System;

public class ReportBugPopup : IngamePopup {
	public static void ShowPopup(Action onClose) {
		ReportBugPopup popup = PrefabLibrary.GetPreloadedPopup(typeof(ReportBugPopup)) as ReportBugPopup;
		popup.onClose = onClose;
		popup.StartAnimation();
	}
}
