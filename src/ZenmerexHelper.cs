using System;
using System.Collections;
using UnityEngine;

public static class ZenmerexHelper
{
    public static bool ShowAdsNow () {
        return !Wealth.IsPremiumAccount ();
    }

    // Loading and showing the ad itself comes with the ads (issue 9).
    public static void PreloadFullScreenAd () {
    }

    public static void ShowBanner () {
    }

    public static void ShowFullscreenAd (float delay, Action onClose) {
        if (UnityAdManager.Instance != null) {
            UnityAdManager.Instance.StartCoroutine (CloseAfter (delay, onClose));
        } else if (onClose != null) {
            onClose ();
        }
    }

    private static IEnumerator CloseAfter (float delay, Action onClose) {
        yield return new WaitForSeconds (delay);
        if (onClose != null) {
            onClose ();
        }
    }
}
