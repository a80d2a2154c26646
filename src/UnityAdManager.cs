using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UnityAdManager : MonoBehaviour
{
    // Seconds between two automatic ads of one place, and how long a shown ad may stay silent.
    private const float timerSeconds = 60f;
    private const float adsTimeoutSeconds = 5f;

    public static UnityAdManager Instance;

    private static Dictionary<VideoAdsPlace, VideoAdEvent> configs = new Dictionary<VideoAdsPlace, VideoAdEvent> ();
    private static Dictionary<VideoAdsPlace, float> lastWatched = new Dictionary<VideoAdsPlace, float> ();
    private static Dictionary<VideoAdsPlace, int> watched = new Dictionary<VideoAdsPlace, int> ();
    private static OnAdFinished pendingFinished;
    private static bool nguiDisabled;

    void Awake () {
        Instance = this;
    }

    public static VideoAdEvent GetConfig (VideoAdsPlace place) {
        VideoAdEvent config;
        if (!configs.TryGetValue (place, out config)) {
            config = new VideoAdEvent ();
            configs [place] = config;
        }
        return config;
    }

    public static bool IsTimerReady (VideoAdsPlace place) {
        float time;
        if (!lastWatched.TryGetValue (place, out time)) {
            return true;
        }
        return Time.time - time >= timerSeconds;
    }

    public void IncWatched (VideoAdsPlace place) {
        int count;
        watched.TryGetValue (place, out count);
        watched [place] = count + 1;
        lastWatched [place] = Time.time;
    }

    public static void DisableNGUI () {
        nguiDisabled = true;
    }

    public static void EnableNGUI () {
        nguiDisabled = false;
    }

    public static IEnumerator AdsTimeout (OnAdFinished onFinished) {
        pendingFinished = onFinished;
        yield return new WaitForSeconds (adsTimeoutSeconds);
        if (pendingFinished == onFinished) {
            pendingFinished = null;
            if (onFinished != null) {
                onFinished.Invoke (true);
            }
        }
    }
}
