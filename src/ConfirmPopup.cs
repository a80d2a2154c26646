/*
 * Opens this popup with the close callback and shows the message in its label.
 */
using System;

public class ConfirmPopup : IngamePopup {
	public UILabel messageLabel;

	public static void ShowPopup(string message, Action onClose = null) {
		Open<ConfirmPopup>(onClose).messageLabel.text = message;
	}
}
