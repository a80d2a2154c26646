/*
 * Opens the gift request popup through IngamePopup.Open, with onClose as its close callback.
 */
using System;
using System.Collections.Generic;

public class RequestGiftPopup : IngamePopup {
	public static void ShowPopup(GiftResponse giftResponse, List<GiftResponse> currentGifts, GiftType giftType, Action onClose) {
		Open<RequestGiftPopup>(onClose);
	}
}
