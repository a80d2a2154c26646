/// <summary>
/// The kind of a tutorial step; TutorialStep reads it from JSON by name.
/// </summary>
public enum TutorialKind {
	Move,
	BoosterTutorial,
}
