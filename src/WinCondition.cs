/// <summary>
/// The goal that wins a level; None, the first value, is the default.
/// </summary>
public enum WinCondition {
	None,
	Jelly,
	Harvest,
	Candies,
}
