using System;

public class PopupBonusUnavailable : IngamePopup {
	public static void ShowPopup(Action onStart, LevelConfigAbstract level) {
		PopupBonusUnavailable popup = PrefabLibrary.GetPreloadedPopup(typeof(PopupBonusUnavailable)) as PopupBonusUnavailable;
		popup.StartAnimation();
	}
}
