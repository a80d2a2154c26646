/*
 * Keeps one tutorial popup at a time in current: ShowPopup closes the old one, then opens and
 * places the new one, whose text comes localized from the game logic's current tutorial step.
 */
using UnityEngine;

public class TutorialScreen : IngamePopup {
	static TutorialScreen current;

	public UILabel text;

	public static bool ShowPopup(TutorialKind kind, Vector3 position) {
		CloseTutorialPopup();
		current = Open<TutorialScreen>();
		current.transform.position = position;
		return true;
	}

	protected override void ManualStart() {
		text.text = Localization.Get(The.gameLogic.tutorial.currentStep.text);
	}

	public static void CloseTutorialPopup() {
		if (current != null) {
			current.Close();
		}
		current = null;
	}
}
