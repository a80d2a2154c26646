using System;

public class CampaignUnlockPopup : IngamePopup {
	public static void ShowPopup(Campaign campaign, Action onUnlock, Action onClose) {
		CampaignUnlockPopup popup = PrefabLibrary.GetPreloadedPopup(typeof(CampaignUnlockPopup)) as CampaignUnlockPopup;
		popup.onClose = onClose;
		popup.StartAnimation();
	}
}
