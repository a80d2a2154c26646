public enum WinCondition {
	None,
}
