/*
 * Shows fullscreen interstitials through a helper, and lets the event config replace the
 * configured ad unit ID.
 */
using UnityEngine;

class InterstitialAdmob : AbstractAdsProvider
{
    public override void InitInternal (VideoAdEvent eventConfig, string place) {
        base.InitInternal (eventConfig, place);
        
        // Null or empty data keeps the current adUnitId; otherwise the shared config is
        // overwritten for every later reader of it.
        if (!string.IsNullOrEmpty (eventConfig.data)) {
            The.config.adUnitId = eventConfig.data;
        }
    }
    
    public override bool IsReady (VideoAdsPlace place) {
        // Premium accounts suppress only the automatic win and lose placements; every other place
        // is reported ready.
        if (place == VideoAdsPlace.WinLevelAuto || place == VideoAdsPlace.LoseLevelAuto) {
            if (Wealth.IsPremiumAccount ()) return false;
        }
        return true; 
    }
    public override bool IsShowing () {
        return false;
    }

    public override void Show (UnityAdManager manager, VideoAdsPlace place, OnAdFinished onFinished) {
        ZenmerexHelper.ShowFullscreenAd(1, delegate{
            onFinished.Invoke (true);
        });
        
    }

    public override void TryPreloadAd (VideoAdsPlace place) {
        if (UnityAdManager.IsTimerReady (place)) {
            ZenmerexHelper.PreloadFullScreenAd ();
        }
    }
}
