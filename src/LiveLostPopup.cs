/*
 * A popup type whose static check asks PopupManager whether one exists.
 */
namespace Assets.__Scripts.GuiScripts.Gui.Popups {
	public class LiveLostPopup : IngamePopup {
		public static bool PopupExists() {
			return PopupManager.PopupExists(typeof(LiveLostPopup));
		}
	}
}
