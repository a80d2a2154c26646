public enum ShuffleReason {
	Booster,
}
