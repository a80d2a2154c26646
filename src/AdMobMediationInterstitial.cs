/*
 * Wraps a single AdMob interstitial, first starting other mediation networks when feature flags
 * enable them. InitInternal sets those networks up, creates the interstitial from the configured
 * ad unit and starts its first load. TryPreloadAd reloads it when the manager's timer allows,
 * IsReady reports whether it is loaded, and Show displays it while a manager coroutine runs a
 * timeout over the finish callback.
 */
using UnityEngine;

class AdMobMediationInterstitial : AbstractAdsProvider
{
    GoogleMobileAds.Api.InterstitialAd ad;
    
    public override void InitInternal (VideoAdEvent anEventConfig, string place) {
        base.InitInternal (anEventConfig, place);

        // A network starts only when its feature flag is listed and its IDs are non-empty; missing
        // IDs just log a warning.
        if (The.config.featureList.Contains ("Android: Vungle")) {
            if (!string.IsNullOrEmpty (The.config.admobMediation.VungleAppId)) {
                Vungle.init (The.config.admobMediation.VungleAppId, The.config.admobMediation.VungleAppId, The.config.admobMediation.VungleAppId);
            } else {
                Debug.LogWarning ("Mediation: VungleAppId is not set up correctly");
            }
        }

        if (The.config.featureList.Contains ("Android: Admob Adapters")) {
            if (!string.IsNullOrEmpty (The.config.admobMediation.AdColonyAppId) && !string.IsNullOrEmpty (The.config.admobMediation.AdColonyZoneId)) {
            } else {
                Debug.LogWarning ("Mediation: AdColony IDs are not set up correctly");
            }
            if (!string.IsNullOrEmpty (The.config.admobMediation.ChartboostAppId) && !string.IsNullOrEmpty (The.config.admobMediation.ChartboostSecret)) {
                ChartboostSDK.Chartboost.CreateWithAppId (The.config.admobMediation.ChartboostAppId, The.config.admobMediation.ChartboostSecret);
            } else {
                Debug.LogWarning ("Mediation: Chartboost IDs are not set up correctly");
                
            }
        }

        // The interstitial kept in ad is reused by every later preload, readiness check and show,
        // so InitInternal must run before them.
        ad = new GoogleMobileAds.Api.InterstitialAd (The.config.adUnitId);
        GoogleMobileAds.Api.AdRequest.Builder builder = new GoogleMobileAds.Api.AdRequest.Builder ();
        builder.AddKeyword ("game");
        ad.LoadAd (builder.Build ());
        ad.OnAdLoaded += (object sender, System.EventArgs args) => {
            Debug.Log ("Ad loaded:" + args + " sender:" + sender);
        };
    }

    public override void TryPreloadAd (VideoAdsPlace place) {
        
        // A load is requested only when the place's timer is ready and no ad is already loaded.
        if (UnityAdManager.IsTimerReady (place)) {
            Debug.Log ("TryPreloadAd is loaded:" + ad.IsLoaded ());
            if (!ad.IsLoaded ()) {
                GoogleMobileAds.Api.AdRequest.Builder builder = new GoogleMobileAds.Api.AdRequest.Builder ();
                builder.AddKeyword ("game");
                ad.LoadAd (builder.Build ());
            }
        }
    }
    
    public override bool IsReady (VideoAdsPlace place) {
        // Premium accounts never get this ad, whatever the place.
        if (Wealth.IsPremiumAccount ()) {
            Debug.Log ("AdMobMediationInterstitial not ready because of premium");
            return false;
        }
        return ad.IsLoaded ();
    }
    public override bool IsShowing () {
        return false;
    }

    public override void Show (UnityAdManager manager, VideoAdsPlace place, OnAdFinished onFinished) {
        UnityAdManager.Instance.StartCoroutine (UnityAdManager.AdsTimeout(onFinished));
        ad.Show ();
    }
}
