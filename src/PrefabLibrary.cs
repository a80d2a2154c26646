using System;
using System.Collections.Generic;
using Assets.__Scripts.GuiScripts.Popups;
using UnityEngine;

// Hands out the popups, each made once (per type and prefab index) from its prefab and kept while it lives.
public static class PrefabLibrary {
	private static Dictionary<string, IngamePopup> popups = new Dictionary<string, IngamePopup>();

	private static GameObject uiRoot;

	public static IngamePopup GetPreloadedPopup(Type popupType, int index = 0) {
		IngamePopup popup = FindPopup(popupType, index);
		if (popup != null) {
			return popup;
		}
		popup = PlainPrefab.Create(popupType, GetUIRoot()) as IngamePopup;
		popup.gameObject.SetActive(false);
		popups[Key(popupType, index)] = popup;
		return popup;
	}

	// The popup made before, while it lives; null otherwise.
	internal static IngamePopup FindPopup(Type popupType, int index) {
		IngamePopup popup;
		if (popups.TryGetValue(Key(popupType, index), out popup) && popup != null) {
			return popup;
		}
		return null;
	}

	private static string Key(Type popupType, int index) {
		return popupType.FullName + "#" + index;
	}

	private static GameObject GetUIRoot() {
		GameObject parent = GuiBase.GetPopupParent();
		if (parent != null) {
			return parent;
		}
		if (uiRoot == null) {
			uiRoot = new GameObject("UIRoot", typeof(UIRoot));
		}
		return uiRoot;
	}
}
