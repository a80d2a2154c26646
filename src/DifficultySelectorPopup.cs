/*
 * Keeps the level it opens with and wires the play button; playing clears onClose, closes the
 * popup, then loads that level.
 */
using System;

// Starts the level it was shown for.
public class DifficultySelectorPopup : IngamePopup {
	public UIButton PlayButton;

	private LevelConfigAbstract level;

	public static void ShowPopup(LevelConfigAbstract level, Action onClose) {
		DifficultySelectorPopup popup = Open<DifficultySelectorPopup>(onClose);
		popup.level = level;
		EventDelegate.Set(popup.PlayButton.onClick, popup.Play);
	}

	private void Play() {
		onClose = null;
		Close();
		The.scenesLogic.LoadLevel(level);
	}
}
