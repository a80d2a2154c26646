// Stand-in for GoogleMobileAds.Api.BannerView (Google Mobile Ads Unity plugin <= 6, no network): a banner that is on screen from creation until Hide, filled by LoadAd.
namespace GoogleMobileAds.Api
{
	public class BannerView
	{
		/// <summary>Host view: every banner made, in order.</summary>
		public static readonly System.Collections.Generic.List<BannerView> made = new System.Collections.Generic.List<BannerView>();

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.adSize = adSize;
			this.position = position;
			visible = true;
			made.Add(this);
		}

		/// <summary>Host view: what the banner was made with.</summary>
		public string adUnitId { get; private set; }
		public AdSize adSize { get; private set; }
		public AdPosition position { get; private set; }

		/// <summary>Host view: the last request loaded, whether an ad has loaded, whether the banner is shown (Show/Hide).</summary>
		public AdRequest lastRequest { get; private set; }
		public bool isLoaded { get; private set; }
		public bool visible { get; private set; }

		public void LoadAd(AdRequest request)
		{
			lastRequest = request;
			isLoaded = true;
		}

		public void Show()
		{
			visible = true;
			made.Add(this);
		}

		public void Hide()
		{
			visible = false;
		}
	}
}
