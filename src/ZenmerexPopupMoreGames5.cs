public class ZenmerexPopupMoreGames5 : IngamePopup {
	public static void ShowPopup() {
		ZenmerexPopupMoreGames5 popup = PrefabLibrary.GetPreloadedPopup(typeof(ZenmerexPopupMoreGames5)) as ZenmerexPopupMoreGames5;
		popup.StartAnimation();
	}
}
