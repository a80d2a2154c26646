public enum TestCellResult {
	None,
}
