using System;
using System.Collections.Generic;

public class RequestGiftPopup : IngamePopup {
	public static void ShowPopup(GiftResponse giftResponse, List<GiftResponse> currentGifts, GiftType giftType, Action onClose) {
		RequestGiftPopup popup = PrefabLibrary.GetPreloadedPopup(typeof(RequestGiftPopup)) as RequestGiftPopup;
		popup.onClose = onClose;
		popup.StartAnimation();
	}
}
