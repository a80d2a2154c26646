/*
 * Provides a rewarded video provider that never becomes usable: IsReady returns false in every
 * case, adding a log line for premium accounts, and Show logs an error and immediately reports
 * failure through the callback.
 */
using UnityEngine;

class HeyzapMediationRewardedVideo : AbstractAdsProvider
{
    
    public override void InitInternal (VideoAdEvent anEventConfig, string place) {
        base.InitInternal (anEventConfig, place);
    }
    
    public override bool IsReady (VideoAdsPlace place) {
        if (Wealth.IsPremiumAccount ()) {
            Debug.Log ("HeyzapMediationRewardedVideo not ready because of premium");
            return false;
        }
        
        return false;
    }
    public override bool IsShowing () {
        return false;
    }

    public override void TryPreloadAd (VideoAdsPlace place) {
    }
    
    public override void Show (UnityAdManager manager, VideoAdsPlace place, OnAdFinished onFinished) {
        Debug.LogError ("HeyzapMediationRewardedVideo called without Heyzap Feature!");
        onFinished.Invoke (false);
    }
}
