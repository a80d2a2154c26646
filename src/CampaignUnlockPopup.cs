/*
 * Opens this popup through IngamePopup's Open with the close callback.
 */
using System;

public class CampaignUnlockPopup : IngamePopup {
	public static void ShowPopup(Campaign campaign, Action onUnlock, Action onClose) {
		Open<CampaignUnlockPopup>(onClose);
	}
}
