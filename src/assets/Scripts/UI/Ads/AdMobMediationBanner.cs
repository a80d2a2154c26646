using UnityEngine;
using UnityEngine.Advertisements;

namespace assets.Scripts.UI.Ads
{
    internal class AdMobMediationBanner : AbstractAdsProvider
    {
        #region properties

        private GoogleMobileAds.Api.BannerView bannerAd;

        #endregion 

        #region Constructor

        public AdMobMediationBanner()
        {

        }

        #endregion

        #region Init

        public override void InitInternal(VideoAdEvent anEventConfig, string place)
        {
            base.InitInternal(anEventConfig, place);

            // A new banner is built on every InitInternal call, and Hide and Show use this field,
            // so InitInternal must run before either of them.
            bannerAd = new GoogleMobileAds.Api.BannerView(The.config.bannerUnitId, GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Top);

            // Create an empty ad request.
            GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();

            // Load the banner with the request.
            bannerAd.LoadAd(request);

            // The banner is requested up front but kept hidden, so it can appear at once when Show
            // is called.
            bannerAd.Hide();
        }

        public override void Hide()
        {
            bannerAd.Hide();
        }

        /// <summary>
        /// Readiness depends only on the account not being premium; whether the banner has loaded
        /// is not checked.
        /// </summary>
        public override bool IsReady(VideoAdsPlace place)
        {
            if (Wealth.IsPremiumAccount())
            {
                Debug.Log("AdMobMediationInterstitial not ready because of premium");
                return false;
            }

            return true;
        }

        public override bool IsShowing()
        {
            return false;
        }

        /// <summary>
        /// Success is reported at once, and the banner stays visible until Hide is called.
        /// </summary>
        public override void Show(UnityAdManager manager, VideoAdsPlace place, OnAdFinished onFinished)
        {
            bannerAd.Show();

            onFinished.Invoke(true);
        }

        #endregion
    }
}
