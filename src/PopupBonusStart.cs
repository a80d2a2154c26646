/*
 * Shows the bonus level's start popup through IngamePopup.Open.
 */
using System;

public class PopupBonusStart : IngamePopup {
	public static void ShowPopup(Action onStart, LevelConfigAbstract level) {
		Open<PopupBonusStart>();
	}
}
