/// <summary>
/// Why a shuffle runs, passed to GetShuffleLimit and AnimateBoosterButton: a booster or no moves
/// left.
/// </summary>
public enum ShuffleReason {
	Booster,
	NoMoves,
}
