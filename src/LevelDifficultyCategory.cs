/// <summary>
/// Categories for tagging level difficulty, with None as the zero default value.
/// </summary>
public enum LevelDifficultyCategory {
	None,
	Tutorial,
	Easy,
	Normal,
	Blocker,
	NewMechanics,
}
