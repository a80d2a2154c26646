using System;

public class CampaignSelectionScreen : IngamePopup {
	public static void ShowPopup(Campaign campaign, Action onSelect, Action onClose) {
		CampaignSelectionScreen popup = PrefabLibrary.GetPreloadedPopup(typeof(CampaignSelectionScreen)) as CampaignSelectionScreen;
		popup.onClose = onClose;
		popup.StartAnimation();
	}
}
