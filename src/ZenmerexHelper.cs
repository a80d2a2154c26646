/*
 * ShowAdsNow is true only for a non-premium account whose build has the interstitial flag.
 * PreloadFullScreenAd creates the interstitial once and loads it whenever it is not loaded.
 * ShowFullscreenAd waits delay seconds on UnityAdManager's coroutine runner, then shows the ad if
 * it is loaded, or else calls onClose at once. Banners go through UnityAdManager under the Banner
 * place.
 */
using System;
using System.Collections;
using GoogleMobileAds.Api;
using UnityEngine;

// The full-screen (AdMob interstitial, The.config.adUnitId) and banner ads that the popups show.
public static class ZenmerexHelper
{
    private static InterstitialAd fullScreenAd;
    /// <summary>
    /// Set just before each show, so the single close handler calls the latest caller's callback.
    /// </summary>
    private static Action onFullScreenAdClosed;

    public static bool ShowAdsNow () {
        return !Wealth.IsPremiumAccount () && The.config.HasFlag (Flag.ShowInterstitialAds);
    }

    public static void PreloadFullScreenAd () {
        if (fullScreenAd == null) {
            fullScreenAd = new InterstitialAd (The.config.adUnitId);
            // Subscribed only when the ad is created, so repeated preloads add no second handler.
            fullScreenAd.OnAdClosed += delegate {
                if (onFullScreenAdClosed != null) {
                    onFullScreenAdClosed ();
                }
            };
        }
        if (!fullScreenAd.IsLoaded ()) {
            fullScreenAd.LoadAd (new AdRequest.Builder ().Build ());
        }
    }

    public static void ShowBanner () {
        // The empty callback ignores the banner's outcome.
        UnityAdManager.Instance.ShowAd (VideoAdsPlace.Banner, delegate {});
    }

    public static void ShowFullscreenAd (float delay, Action onClose) {
        // Needs UnityAdManager.Instance, which its Awake sets.
        UnityAdManager.Instance.StartCoroutine (ShowAfter (delay, onClose));
    }

    private static IEnumerator ShowAfter (float delay, Action onClose) {
        yield return new WaitForSeconds (delay);
        if (fullScreenAd == null || !fullScreenAd.IsLoaded ()) {
            if (onClose != null) {
                onClose ();
            }
            yield break;
        }
        onFullScreenAdClosed = onClose;
        fullScreenAd.Show ();
    }
}
