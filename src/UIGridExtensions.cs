namespace CommonGui {
	public static class UIGridExtensions {
		// Lays the grid's children out now.
		public static void ForceReposition(this UIGrid grid) {
			grid.Reposition();
		}
	}
}
