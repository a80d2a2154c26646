using System;

public class DifficultySelectorPopup : IngamePopup {
	public static void ShowPopup(LevelConfigAbstract level, Action onClose) {
		DifficultySelectorPopup popup = PrefabLibrary.GetPreloadedPopup(typeof(DifficultySelectorPopup)) as DifficultySelectorPopup;
		popup.onClose = onClose;
		popup.StartAnimation();
	}
}
