/*
 * Premium offer popup that NoAdsPopup also builds on. On start the buy buttons get a reference
 * back to it. PrepareFreeAd makes the optional free button close the popup and play a fullscreen
 * ad when ads are allowed. PopupExists reports false whenever the VIP flag is off in config.
 */
using UnityEngine;

public class PremiumPopup : IngamePopup {
    public BuyVipButton buyVipButton;
    public BuyNoAdsButton buyNoAdsButton;
    public UIButton FreeButton;

    protected override void ManualStart() {
        // buyVipButton is required here; only buyNoAdsButton is checked for null.
        buyVipButton.SetPopup(this);
		if (buyNoAdsButton != null) {
			buyNoAdsButton.SetPopup(this);
		}
    }

	internal void PrepareFreeAd() {
		if(FreeButton != null) {
			// EventDelegate.Set replaces earlier handlers, so repeated shows do not stack extra
			// close-and-ad handlers.
			EventDelegate.Set(FreeButton.onClick, () => {
				Close();
				ShowAd();
			});
		}
		// The ad is preloaded when the popup opens so it is ready once the free button closes the
		// popup.
		if(ZenmerexHelper.ShowAdsNow()) {
			ZenmerexHelper.PreloadFullScreenAd();
		}
	}

	private void ShowAd() {
		if(ZenmerexHelper.ShowAdsNow()) {
			Debug.Log("FullScreenAd");
			ZenmerexHelper.ShowFullscreenAd(5f, null);
		}
    }

    public static bool PopupExists()
    {
        if (!The.config.HasFlag(Flag.VIP_ENABLED))
        {
            return false;
        }
        return PopupManager.PopupExists(typeof(PremiumPopup));
    }

    public static void ShowPopup(System.Action onClose = null)
    {
        // No existence check and no VIP-flag check happen here, unlike in PopupExists.
        PremiumPopup popup = PrefabLibrary.GetPreloadedPopup(typeof(PremiumPopup), 0) as PremiumPopup;
        popup.onClose = onClose;
        popup.PrepareFreeAd();
		popup.StartAnimation();
    }
}
