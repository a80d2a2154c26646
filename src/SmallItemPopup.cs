/*
 * Shows a small popup whose icon sprite is named after the Icons value, with the given message
 * below it.
 */
using System;

public class SmallItemPopup : IngamePopup {
	public UISprite iconSprite;
	public UILabel messageLabel;

	public static void ShowPopup(Icons icon, string message) {
		SmallItemPopup popup = Open<SmallItemPopup>();
		popup.iconSprite.spriteName = icon.ToString();
		popup.messageLabel.text = message;
	}
}
