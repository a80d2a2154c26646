/*
 * Opens this popup through IngamePopup's Open, handing it the close callback.
 */
using System;

namespace CommonLogic {
	public class AskMassKeysPopup : IngamePopup {
		public static void ShowPopup(GiftType giftType, Action onClose) {
			Open<AskMassKeysPopup>(onClose);
		}
	}
}
