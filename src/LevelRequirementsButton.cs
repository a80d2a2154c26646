using UnityEngine;

// One way to meet a locked level's requirements (keys, stars), shown inside LevelUnlockPopup.
public abstract class LevelRequirementsButton : MonoBehaviour {
	public UIButton UnlockButton;

	protected LevelConfigAbstract currentLevelConfig;
	protected LevelRequirements levelRequirements;

	public abstract void DisableButton();

	public virtual void Sync(LevelConfigAbstract newCurrentLevelConfig) {
		currentLevelConfig = newCurrentLevelConfig;
		levelRequirements = newCurrentLevelConfig.GetRequirements();
		NGUITools.SetActive(gameObject, true);
		if (UnlockButton != null) {
			NGUITools.SetActive(UnlockButton.gameObject, false);
		}
	}

	protected void HideButton() {
		NGUITools.SetActive(gameObject, false);
	}

	protected void ShowAndEnableUnlockButton() {
		if (UnlockButton != null) {
			NGUITools.SetActive(UnlockButton.gameObject, true);
			UIUtils.SetEnabled(UnlockButton, true);
			EventDelegate.Set(UnlockButton.onClick, UnlockLevel);
		}
	}

	protected void UnlockLevel() {
		LevelUnlockPopup popup = GetComponentInParent<LevelUnlockPopup>();
		if (popup != null) {
			popup.Unlock();
		}
	}
}
