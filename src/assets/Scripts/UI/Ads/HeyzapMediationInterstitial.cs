using UnityEngine;
using UnityEngine.Advertisements;

namespace assets.Scripts.UI.Ads
{
    internal class HeyzapMediationInterstitial : AbstractAdsProvider
    {
        #region Constructor

        public HeyzapMediationInterstitial()
        {

        }

        #endregion

        #region Init

        public override void InitInternal(VideoAdEvent anEventConfig, string place)
        {
            base.InitInternal(anEventConfig, place);
        }

        /// <summary>
        /// This provider never reports ready, premium or not; the premium branch only adds its own
        /// log line.
        /// </summary>
        public override bool IsReady(VideoAdsPlace place)
        {
            if (Wealth.IsPremiumAccount())
            {
                Debug.Log("HeyzapMediationInterstitial not ready because of premium");
                return false;
            }

            return false;
        }

        public override bool IsShowing()
        {
            return false;
        }

        /// <summary>
        /// Reaching here is logged as an error, and the callback still gets false so the caller's
        /// flow can finish.
        /// </summary>
        public override void Show(UnityAdManager manager, VideoAdsPlace place, OnAdFinished onFinished)
        {
            Debug.LogError("HeyzapMediationInterstitial called without Heyzap Feature!");
            onFinished.Invoke(false);
        }

        #endregion
    }
}
