/*
 * Owns one ad provider per place configured in The.config.videoAds and spaces their shows by each
 * place's interval. Start creates each provider from the place's adType, initialises it and starts
 * a coroutine that preloads once the interval allows. ShowAd answers onFinished(false) unless the
 * provider exists, the interval has passed and the provider is ready; otherwise it stamps the
 * time, shows, and schedules the next preload. The static helpers read Instance, set in Awake, so
 * IsTimerReady needs Awake to have run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using assets.Scripts.UI.Ads;

public class UnityAdManager : MonoBehaviour
{
    // How long a shown ad that never reports back may take before it counts as watched.
    private const float adsTimeoutSeconds = 2f;

    public static UnityAdManager Instance;

    private Dictionary<VideoAdsPlace, AbstractAdsProvider> providers = new Dictionary<VideoAdsPlace, AbstractAdsProvider> ();
    /// <summary>
    /// Time.time of each place's last show; a place with no entry counts as ready.
    /// </summary>
    private Dictionary<VideoAdsPlace, float> lastShown = new Dictionary<VideoAdsPlace, float> ();
    /// <summary>
    /// Watch count per place; IncWatched is its only writer.
    /// </summary>
    private Dictionary<VideoAdsPlace, int> watched = new Dictionary<VideoAdsPlace, int> ();

    void Awake () {
        Instance = this;
    }

    void Start () {
        // Only configured places get providers, so ShowAd on any other place fails at once.
        foreach (VideoAdsPlace place in The.config.videoAds.Keys) {
            AbstractAdsProvider provider = CreateProvider (GetConfig (place).adType);
            // An adType with no case below yields null, and that place is left without a provider.
            if (provider != null) {
                provider.InitInternal (GetConfig (place), place.ToString ());
                providers [place] = provider;
                StartCoroutine (PreloadWhenReady (place, provider));
            }
        }
    }

    private static AbstractAdsProvider CreateProvider (AdType adType) {
        switch (adType) {
        case AdType.UnityAds: return new UnityAdsProvider ();
        case AdType.AdMobInterstitial: return new InterstitialAdmob ();
        case AdType.ZenmerexHouseAds: return new ZenmerexHouseAdsProvider ();
        case AdType.AdMobMediationInterstitial: return new AdMobMediationInterstitial ();
        case AdType.HeyzapMediationInterstitial: return new HeyzapMediationInterstitial ();
        case AdType.HeyzapMediationRewardedVideo: return new HeyzapMediationRewardedVideo ();
        case AdType.HeyzapMediationBanner: return new HeyzapMediationBanner ();
        case AdType.AdMobMediationBanner: return new AdMobMediationBanner ();
        default: return null;
        }
    }

    // Shows the place's ad when its provider is ready and its interval has passed; otherwise onFinished(false) at once.
    public void ShowAd (VideoAdsPlace place, OnAdFinished onFinished) {
        AbstractAdsProvider provider;
        if (!providers.TryGetValue (place, out provider) || !IsTimerReady (place) || !provider.IsReady (place)) {
            onFinished.Invoke (false);
            return;
        }
        // Stamping before Show makes the preload below wait a full interval: with interval 30, a
        // show at Time.time 100 preloads at 130.
        lastShown [place] = Time.time;
        provider.Show (this, place, onFinished);
        StartCoroutine (PreloadWhenReady (place, provider));
    }

    public void HideAd (VideoAdsPlace place) {
        AbstractAdsProvider provider;
        if (providers.TryGetValue (place, out provider)) {
            provider.Hide ();
        }
    }

    private IEnumerator PreloadWhenReady (VideoAdsPlace place, AbstractAdsProvider provider) {
        // Polls every frame; with no show recorded yet it passes at once.
        while (!IsTimerReady (place)) {
            yield return null;
        }
        provider.TryPreloadAd (place);
    }

    public static VideoAdEvent GetConfig (VideoAdsPlace place) {
        return The.config.videoAds [place];
    }

    public static bool IsTimerReady (VideoAdsPlace place) {
        float time;
        // Example: interval 60 and a last show at 100; at 150 the gap 50 is too small, at 160 the
        // place is ready.
        return !Instance.lastShown.TryGetValue (place, out time) || Time.time - time >= GetConfig (place).interval;
    }

    public void IncWatched (VideoAdsPlace place) {
        int count;
        // TryGetValue leaves count at 0 for a new place, so the first call stores 1.
        watched.TryGetValue (place, out count);
        watched [place] = count + 1;
    }

    public static void DisableNGUI () {
        GuiBase.SetBlockedScreen ();
    }

    public static void EnableNGUI () {
        GuiBase.SetUnBlockedScreen ();
    }

    /// <summary>
    /// Reports success after adsTimeoutSeconds whatever the ad did; the caller must run it as a
    /// coroutine.
    /// </summary>
    public static IEnumerator AdsTimeout (OnAdFinished onFinished) {
        yield return new WaitForSeconds (adsTimeoutSeconds);
        onFinished.Invoke (true);
    }
}
