using System;

namespace CommonLogic {
	public class AskMassKeysPopup : IngamePopup {
		public static void ShowPopup(GiftType giftType, Action onClose) {
			AskMassKeysPopup popup = PrefabLibrary.GetPreloadedPopup(typeof(AskMassKeysPopup)) as AskMassKeysPopup;
			popup.onClose = onClose;
			popup.StartAnimation();
		}
	}
}
