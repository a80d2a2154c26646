/*
 * Opens the preloaded pick-a-friend popup without first checking that PopupManager has one
 * registered.
 */
using UnityEngine;

public class PickAFriendPopup : IngamePopup
{
    public static void ShowPopup() {
		PickAFriendPopup popup = PrefabLibrary.GetPreloadedPopup(typeof(PickAFriendPopup), 0) as PickAFriendPopup;
		popup.StartAnimation();
	}
}
