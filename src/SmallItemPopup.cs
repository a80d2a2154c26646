using System;

public class SmallItemPopup : IngamePopup {
	public UISprite iconSprite;
	public UILabel messageLabel;

	public static void ShowPopup(Icons icon, string message) {
		SmallItemPopup popup = PrefabLibrary.GetPreloadedPopup(typeof(SmallItemPopup)) as SmallItemPopup;
		popup.iconSprite.spriteName = icon.ToString();
		popup.messageLabel.text = message;
		popup.StartAnimation();
	}
}
