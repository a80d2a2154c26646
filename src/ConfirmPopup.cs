using System;

public class ConfirmPopup : IngamePopup {
	public UILabel messageLabel;

	public static void ShowPopup(string message, Action onClose = null) {
		ConfirmPopup popup = PrefabLibrary.GetPreloadedPopup(typeof(ConfirmPopup)) as ConfirmPopup;
		popup.messageLabel.text = message;
		popup.onClose = onClose;
		popup.StartAnimation();
	}
}
