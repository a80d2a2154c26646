using System;
using Assets.__Scripts.GuiScripts.Popups;

// Shows what a locked level needs (keys or stars); its requirement buttons unlock it.
public class LevelUnlockPopup : IngamePopup {
	private Action onUnlock;

	public static void ShowPopup(LevelConfigAbstract level, Action onUnlock, Action onClose) {
		LevelUnlockPopup popup = Open<LevelUnlockPopup>(onClose);
		popup.onUnlock = onUnlock;
		foreach (LevelRequirementsButton button in popup.GetComponentsInChildren<LevelRequirementsButton>(true)) {
			button.Sync(level);
		}
	}

	// The prefab's requirement buttons.
	protected override void ManualAwake() {
		PlainPrefab.Create(typeof(LevelRequirementsButtonKeys), gameObject);
		PlainPrefab.Create(typeof(LevelRequirementsButtonStars), gameObject);
	}

	// The level was unlocked: closes without the cancel action and goes on with the unlock action.
	internal void Unlock() {
		Action callback = onUnlock;
		onUnlock = null;
		onClose = null;
		Close();
		if (callback != null) {
			callback();
		}
	}
}
