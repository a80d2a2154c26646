// Tells that the browser blocked a window; the shown one is popupBlockedPopup, so that others can close it.
public class PopupBlockedPopup : IngamePopup {
	public static PopupBlockedPopup popupBlockedPopup;

	protected override void ManualStart() {
		popupBlockedPopup = this;
	}

	protected override void BeforeClose() {
		if (popupBlockedPopup == this) {
			popupBlockedPopup = null;
		}
	}
}
