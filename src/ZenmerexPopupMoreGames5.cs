/// <summary>
/// A popup that ShowPopup opens through the inherited Open, with no arguments.
/// </summary>
public class ZenmerexPopupMoreGames5 : IngamePopup {
	public static void ShowPopup() {
		Open<ZenmerexPopupMoreGames5>();
	}
}
