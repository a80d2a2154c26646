/*
 * Shows the bonus-unavailable popup through IngamePopup.Open.
 */
using System;

public class PopupBonusUnavailable : IngamePopup {
	public static void ShowPopup(Action onStart, LevelConfigAbstract level) {
		Open<PopupBonusUnavailable>();
	}
}
