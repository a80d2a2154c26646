using System;

// Starts the level it was shown for.
public class DifficultySelectorPopup : IngamePopup {
	public UIButton PlayButton;

	private LevelConfigAbstract level;

	public static void ShowPopup(LevelConfigAbstract level, Action onClose) {
		DifficultySelectorPopup popup = PrefabLibrary.GetPreloadedPopup(typeof(DifficultySelectorPopup)) as DifficultySelectorPopup;
		popup.level = level;
		popup.onClose = onClose;
		EventDelegate.Set(popup.PlayButton.onClick, popup.Play);
		popup.StartAnimation();
	}

	private void Play() {
		onClose = null;
		Close();
		The.scenesLogic.LoadLevel(level);
	}
}
