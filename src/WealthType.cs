/// <summary>
/// The two resources Wealth reads and writes: lives and rubies.
/// </summary>
public enum WealthType {
	LIVES,
	RUBIES,
}
