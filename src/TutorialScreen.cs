using UnityEngine;

public class TutorialScreen : IngamePopup {
	static TutorialScreen current;

	public UILabel text;

	public static bool ShowPopup(TutorialKind kind, Vector3 position) {
		CloseTutorialPopup();
		current = PrefabLibrary.GetPreloadedPopup(typeof(TutorialScreen), 0) as TutorialScreen;
		current.transform.position = position;
		current.StartAnimation();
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
