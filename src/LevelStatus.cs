/// <summary>
/// Progress state of a level, with Unknown as the zero default value.
/// </summary>
public enum LevelStatus {
	Unknown,
	Locked,
	Unlocked,
	Completed,
}
