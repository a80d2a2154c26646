namespace Assets.__Scripts.GuiScripts.Gui.Popups {
	// The pictures of the level's opponents.
	public static class VersusImages {
		// Shows monsterKind's picture of that kind in sprite. The art is an engine asset, not here: nothing to show yet.
		public static void SetTexture(UI2DSprite sprite, ref MonsterKind monsterKind, VersusImageKind kind) {
		}
	}
}
