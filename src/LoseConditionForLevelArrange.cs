/// <summary>
/// Limit a level is arranged around for losing: none, moves, or time.
/// </summary>
public enum LoseConditionForLevelArrange {
	None,
	Moves,
	Time,
}
