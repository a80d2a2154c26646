using System;

// What popups the game has, and the shop entry.
public static class PopupManager {
	public static bool PopupExists(Type popupType) {
		return PrefabLibrary.prefabs.Contains(popupType);
	}

	// The popup made from its prefab, without showing it; with create false only one made before.
	public static IngamePopup GetPopup(Type popupType, int index, bool create) {
		if (!PopupExists(popupType)) {
			return null;
		}
		if (create) {
			return PrefabLibrary.GetPreloadedPopup(popupType, index);
		}
		return PrefabLibrary.FindPopup(popupType, index);
	}

	public static void OpenShop(ShopFocusType focus, Action onClose) {
		IngamePopup.Open<ShopPopup>(onClose).focus = focus;
	}
}
