/*
 * Shows tutorial pages by adding the configured tutorial objects to a scroll toggle list, and
 * closes when the list reports it is finished. Without a toggle list the popup still opens but
 * only logs an error.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using GM;

public class TutorialPopup : IngamePopup
{
	public ScrollToggleList toggleList;
	public List<GameObject> tutorials;

	public static bool PopupExists() {
		return PopupManager.PopupExists(typeof(TutorialPopup));
	}
	
	public static void ShowPopup(Action onClose = null) {
		if (PopupExists()) {
			TutorialPopup popup = PrefabLibrary.GetPreloadedPopup(typeof(TutorialPopup), 0) as TutorialPopup; 
			popup.onClose = onClose;
			popup.InitTutorials();
			popup.StartAnimation();
		} else {
			Debug.LogWarning("No tutorial popup found!");
		}
	}

	private void InitTutorials() {
		if (toggleList != null) {
			toggleList.Add(tutorials);
			// Closing is tied to the list finishing, so the popup closes itself after the last
			// page.
			toggleList.onFinished = Close;
		} else {
			Debug.LogError("No toggles for this popup found :(");
		}
	}

}
