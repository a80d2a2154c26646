using System;
using System.Collections.Generic;

public class RequestKeyPopup : IngamePopup {
	public static void ShowPopup(GiftResponse giftResponse, List<GiftResponse> currentGifts, GiftType giftType, Action onClose) {
		RequestKeyPopup popup = PrefabLibrary.GetPreloadedPopup(typeof(RequestKeyPopup)) as RequestKeyPopup;
		popup.onClose = onClose;
		popup.StartAnimation();
	}
}
