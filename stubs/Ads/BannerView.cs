// Stand-in for GoogleMobileAds.Api.BannerView (Google Mobile Ads Unity plugin <= 6, no network): a banner that is on screen from creation until Hide, filled by LoadAd.
namespace GoogleMobileAds.Api
{
	public class BannerView
	{
		/// <summary>Host view: every banner made, in order.</summary>
		public static readonly System.Collections.Generic.List<BannerView> made = new System.Collections.Generic.List<BannerView>();

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			visible = true;
			made.Add(this);
		}

		/// <summary>Host view: whether an ad has loaded, whether the banner is shown (Show/Hide).</summary>
		public bool isLoaded { get; private set; }
		public bool visible { get; private set; }

		public void LoadAd(AdRequest request)
		{
			isLoaded = true;
		}

		public void Show()
		{
			visible = true;
		}

		public void Hide()
		{
			visible = false;
		}
	}
}
