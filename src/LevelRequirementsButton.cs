/*
 * Base for one requirement option in the unlock popup. Sync stores the level and its requirements,
 * shows the row and hides its unlock button. Protected helpers let subclasses hide the row or show
 * the unlock button; a click then asks the enclosing LevelUnlockPopup to unlock.
 */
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
		NGUITools.SetActive(UnlockButton.gameObject, false);
	}

	protected void HideButton() {
		NGUITools.SetActive(gameObject, false);
	}

	protected void ShowAndEnableUnlockButton() {
		NGUITools.SetActive(UnlockButton.gameObject, true);
		UIUtils.SetEnabled(UnlockButton, true);
		// Set replaces any earlier handler, so repeated calls do not stack click actions.
		EventDelegate.Set(UnlockButton.onClick, UnlockLevel);
	}

	protected void UnlockLevel() {
		GetComponentInParent<LevelUnlockPopup>().Unlock();
	}
}
