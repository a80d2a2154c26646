/*
 * Defines the base contract for each ad network provider: setup, hiding, pause handling and
 * preloading default to doing nothing, while readiness, showing state and display must be supplied
 * by every subclass.
 */
using UnityEngine;

public abstract class AbstractAdsProvider
{
    private VideoAdEvent eventConfig;

    /// <summary>
    /// Prepare internally ad network with the specified config.
    /// </summary>
    /// <param name="anEventConfig">Event config.</param>
    public virtual void InitInternal (VideoAdEvent anEventConfig, string place)
    {
        eventConfig = anEventConfig;
    }

    public virtual void Hide ()
    {
    }

    public virtual void OnApplicationPause (bool pause)
    {
    }

    public virtual void TryPreloadAd (VideoAdsPlace place)
    {
    }

    public abstract bool IsReady (VideoAdsPlace place);

    public abstract bool IsShowing ();

    public abstract void Show (UnityAdManager manager, VideoAdsPlace place, OnAdFinished onFinished);
}
