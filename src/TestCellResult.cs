/// <summary>
/// Possible results of testing a cell, None being the first value and the default.
/// </summary>
public enum TestCellResult {
	None,
	Empty,
	Item,
	Cell,
}
