/*
 * Opens the preloaded no-ads offer and reuses the premium popup's free-ad setup, so its free
 * button closes the popup and shows a fullscreen ad.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class NoAdsPopup : PremiumPopup
{
    public static bool PopupExists()
    {
        return PopupManager.PopupExists(typeof(NoAdsPopup));
    }

    public static void ShowPopup()
    {
        if (PopupExists())
        {
			NoAdsPopup popup = PrefabLibrary.GetPreloadedPopup(typeof(NoAdsPopup), 0) as NoAdsPopup;
            // Wires the free button and preloads an ad before the popup animates in.
            popup.PrepareFreeAd();
            popup.StartAnimation();
        }
        else
        {
            Debug.LogWarning("Popup not exists!: NoAdsPopup How did you get there!?");
        }
    }
}
