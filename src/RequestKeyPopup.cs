/*
 * Opens the key request popup through IngamePopup.Open, with onClose as its close callback.
 */
using System;
using System.Collections.Generic;

public class RequestKeyPopup : IngamePopup {
	public static void ShowPopup(GiftResponse giftResponse, List<GiftResponse> currentGifts, GiftType giftType, Action onClose) {
		Open<RequestKeyPopup>(onClose);
	}
}
