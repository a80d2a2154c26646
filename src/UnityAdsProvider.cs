/*
 * Drives Unity Ads: InitInternal starts the SDK once a game ID is configured, IsReady and
 * IsShowing query the SDK, and Show picks a zone, hides the NGUI layer, plays the ad and restores
 * the UI in the result callback before reporting success or failure.
 */
using UnityEngine;

public class UnityAdsProvider : AbstractAdsProvider
{

    public override void InitInternal (VideoAdEvent eventConfig, string place) {
        base.InitInternal (eventConfig, place);
        
        Debug.Log ("Initializing UnityAdsProvider");
        // Returning early here keeps repeated InitInternal calls from initializing the SDK a
        // second time.
        if (UnityEngine.Advertisements.Advertisement.isInitialized) {
            Debug.LogWarning ("Unity ads already initialized");
            return;
        }
        if (string.IsNullOrEmpty (The.config.unityVideoAdsGameId)) {
            Debug.LogError ("Please specify \"unityVideoAdsGameId\" in BuildSetup");
            return;
        }
        // Devices start in normal mode and the editor in test mode through the second argument;
        // other platforms are never initialized, so IsReady stays false there.
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android) {
            UnityEngine.Advertisements.Advertisement.Initialize (The.config.unityVideoAdsGameId, false);
        } else if (Application.isEditor) {
            UnityEngine.Advertisements.Advertisement.Initialize (The.config.unityVideoAdsGameId, true);
        }
    }
    
    public override bool IsReady (VideoAdsPlace place) {
        // Premium accounts skip only the automatic win and lose placements.
        if (place == VideoAdsPlace.WinLevelAuto || place == VideoAdsPlace.LoseLevelAuto) {
            if (Wealth.IsPremiumAccount ()) return false;
        }
        if (!UnityEngine.Advertisements.Advertisement.isInitialized) {
            Debug.Log ("Not initialized");
            return false;
        }
        return UnityEngine.Advertisements.Advertisement.IsReady ();
    }

    public override bool IsShowing () {
        return UnityEngine.Advertisements.Advertisement.isShowing;
    }
    
    public override void Show (UnityAdManager manager, VideoAdsPlace place, OnAdFinished onFinished) {
        // Zone precedence, lowest to highest: the built-in rewarded zone name, the configured
        // Unity zone ID, the default zone for automatic win or lose placements, then the place's
        // event data. For example, WinLevelAuto with empty data plays defaultZone even when a zone
        // ID is set.
        string zone = "rewardedVideoZone";
        if (!string.IsNullOrEmpty (The.config.admobMediation.UnityZoneId)) {
            zone = The.config.admobMediation.UnityZoneId;
        }
        if (place == VideoAdsPlace.WinLevelAuto || place == VideoAdsPlace.LoseLevelAuto) {
            zone = "defaultZone";
        }
        VideoAdEvent eventConfig = UnityAdManager.GetConfig (place);
        if (!string.IsNullOrEmpty (eventConfig.data)) {
            zone = eventConfig.data;
        }
        UnityEngine.Advertisements.ShowOptions options = new UnityEngine.Advertisements.ShowOptions ();
        options.resultCallback = delegate(UnityEngine.Advertisements.ShowResult result) {
            // The UI is re-enabled first for every result, undoing the DisableNGUI call made
            // before Show.
            UnityAdManager.EnableNGUI ();
            switch (result) {
            case UnityEngine.Advertisements.ShowResult.Failed:
                Debug.Log ("Ad failed");
                if (onFinished != null) {
                    onFinished.Invoke (false);
                }
                break;
            case UnityEngine.Advertisements.ShowResult.Finished:
                Debug.Log ("Ad finished");
                // Only a finished ad counts as watched and reports true; skipped, failed and
                // unknown results all report false.
                manager.IncWatched (place);
                if (onFinished != null) {
                    onFinished.Invoke (true);
                }
                break;
            case UnityEngine.Advertisements.ShowResult.Skipped:
                Debug.Log ("Ad skipped");
                if (onFinished != null) {
                    onFinished.Invoke (false);
                }
                break;
            default:
                Debug.LogWarning ("Unknown ad result");
                if (onFinished != null) {
                    onFinished.Invoke (false);
                }
                break;
            }
        };

        UnityAdManager.DisableNGUI ();
        UnityEngine.Advertisements.Advertisement.Show (zone, options);
    }
}
