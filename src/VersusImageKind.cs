/*
 * The picture size VersusImages loads, used as a folder in its resource path.
 */
namespace Assets.__Scripts.GuiScripts.Gui.Popups {
	public enum VersusImageKind {
		Small,
	}
}
