public enum TutorialKind {
	BoosterTutorial,
}
