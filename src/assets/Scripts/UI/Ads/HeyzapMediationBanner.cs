using UnityEngine;
using UnityEngine.Advertisements;

namespace assets.Scripts.UI.Ads
{
    internal class HeyzapMediationBanner : AbstractAdsProvider
    {
        #region Constructor

        public HeyzapMediationBanner()
        {

        }

        #endregion

        #region Init

        public override void InitInternal(VideoAdEvent anEventConfig, string place)
        {
            base.InitInternal(anEventConfig, place);
        }

        /// <summary>
        /// Any non-premium account counts as ready, though Show and Hide do nothing in this
        /// provider.
        /// </summary>
        public override bool IsReady(VideoAdsPlace place)
        {
            if (Wealth.IsPremiumAccount())
            {
                Debug.Log("HeyzapMediationBanner not ready because of premium");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Always false, since nothing is ever displayed here.
        /// </summary>
        public override bool IsShowing()
        {
            return false;
        }

        public override void Show(UnityAdManager manager, VideoAdsPlace place, OnAdFinished onFinished)
        {
        }

        public override void Hide()
        {
        }

        #endregion
    }
}
