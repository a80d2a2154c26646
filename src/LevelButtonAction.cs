/// <summary>
/// Action a level button triggers; NoAction is the zero default value here.
/// </summary>
public enum LevelButtonAction {
	NoAction,
	StartLevel,
	ShowLevelRequirements,
	ShowLevelUnlock,
	CampaignUnlockScreen,
	ShowBonusPopupStart,
	ShowBonusPopupLocked,
}
