/*
 * Key-gift variant of ReceivedGiftPopup that uses the same SetGift setup. When no key popup is
 * registered, it falls back to the life-gift popup with the same arguments.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ReceivedKeyPopup : ReceivedGiftPopup
{
    public static bool PopupExists()
    {
        return PopupManager.PopupExists(typeof(ReceivedKeyPopup));
    }

    public static void ShowPopup(GiftResponse giftResponse, List<GiftResponse> currentGifts, GiftType giftType, Action onClose = null)
    {
		// A mismatched type is only logged; showing continues.
		if (giftType != GiftType.UNLOCK_ACCEPTED) {
			Debug.LogError("Wrong gift type!=GiftType.UNLOCK_ACCEPTED" + giftResponse);
		}
		if (PopupExists()) {
			ReceivedKeyPopup popup = PrefabLibrary.GetPreloadedPopup(typeof(ReceivedKeyPopup), 0) as ReceivedKeyPopup;
			popup.SetGift(giftResponse, currentGifts);
			popup.onClose = onClose;
			popup.StartAnimation();
		} else {
			Debug.LogWarning("No key received popup found!!!!");
			ReceivedGiftPopup.ShowPopup(giftResponse, currentGifts, giftType, onClose);
		}
    }
}
