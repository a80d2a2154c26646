using System;
using System.Collections.Generic;
using System.Linq;
using Assets.__Scripts.GuiScripts.Popups;
using UnityEngine;

// Hands out the popups, each made once (per type and prefab index) from its prefab and kept while it lives.
public static class PrefabLibrary {
	// The popups whose prefabs the build holds: every popup type of the game.
	public static readonly List<Type> prefabs = typeof(IngamePopup).Assembly.GetTypes()
		.Where(type => typeof(IngamePopup).IsAssignableFrom(type) && !type.IsAbstract).ToList();

	private static Dictionary<string, IngamePopup> popups = new Dictionary<string, IngamePopup>();

	public static IngamePopup GetPreloadedPopup(Type popupType, int index = 0) {
		IngamePopup popup = FindPopup(popupType, index);
		if (popup != null) {
			return popup;
		}
		popup = PlainPrefab.Create(popupType, GuiBase.GetPopupParent()) as IngamePopup;
		Furnish(popup);
		popup.gameObject.SetActive(false);
		popups[Key(popupType, index)] = popup;
		return popup;
	}

	// What the prefabs hold beyond their fields' blank objects: the rate popup's five stars (each lit or not,
	// a tap calls StarTapped with it), the pause popup's unit picture's tween, the tutorial popup's two blank pages,
	// the login popup's Google button.
	private static void Furnish(IngamePopup popup) {
		RateGamePopup rate = popup as RateGamePopup;
		if (rate != null) {
			rate.RateStarsON = new GameObject[5];
			rate.RateStarsOFF = new GameObject[5];
			GameObject row = NGUITools.AddChild(rate.gameObject);
			for (int i = 0; i < 5; i++) {
				GameObject star = NGUITools.AddChild(row);
				EventDelegate.Set(star.AddComponent<UIButton>().onClick, () => rate.StarTapped(star));
				rate.RateStarsON[i] = NGUITools.AddChild(star);
				rate.RateStarsON[i].SetActive(false);
				rate.RateStarsOFF[i] = NGUITools.AddChild(star);
			}
		}
		LevelPausePopup pause = popup as LevelPausePopup;
		if (pause != null) {
			pause.unitTexture.gameObject.AddComponent<TweenPosition>().enabled = false;
		}
		TutorialPopup tutorial = popup as TutorialPopup;
		if (tutorial != null) {
			tutorial.tutorials.Add(NGUITools.AddChild(tutorial.gameObject));
			tutorial.tutorials.Add(NGUITools.AddChild(tutorial.gameObject));
		}
		LoginPopup login = popup as LoginPopup;
		if (login != null) {
			login.loginButtons.googleLoginButton = NGUITools.AddChild(login.loginButtons.gameObject).AddComponent<UIButton>();
		}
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
}
