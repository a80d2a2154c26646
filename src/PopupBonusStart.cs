using System;

public class PopupBonusStart : IngamePopup {
	public static void ShowPopup(Action onStart, LevelConfigAbstract level) {
		PopupBonusStart popup = PrefabLibrary.GetPreloadedPopup(typeof(PopupBonusStart)) as PopupBonusStart;
		popup.StartAnimation();
	}
}
