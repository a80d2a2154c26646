/*
 * Opens this screen through IngamePopup's Open with the close callback.
 */
using System;

public class CampaignSelectionScreen : IngamePopup {
	public static void ShowPopup(Campaign campaign, Action onSelect, Action onClose) {
		Open<CampaignSelectionScreen>(onClose);
	}
}
