/// <summary>
/// Sprite states for level map markers: plain, requirement-gated and bonus levels, plus Hidden.
/// </summary>
public enum LevelSprite {
	LevelMapDone,
	LevelMapCurrent,
	LevelMapLocked,

	LevelMapRequirementsLocked,
	LevelMapRequirementsLockedMet,
	LevelMapRequirementsCurrentLocked,
	LevelMapRequirementsCurrentMet,
	LevelMapRequirementsCurrentUnlocked,
	LevelMapRequirementsDone,

	BonusLevelDone,
	BonusLevelCurrent,
	BonusLevelLocked,
	Hidden,
}
