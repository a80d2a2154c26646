// Stand-in for GoogleMobileAds.Api.InterstitialAd (Google Mobile Ads Unity plugin <= 6, no network): LoadAd loads by the next frame (OnAdLoaded); Show plays it over frames, then OnAdClosed; a shown ad must be loaded again.
using System;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd
	{
		private bool loaded;
		private bool loading;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<EventArgs> OnAdClosed;

		/// <summary>Host view: the ad unit id, the last request, whether the ad is on screen, how many ads were shown to the end.</summary>
		public string adUnitId { get; private set; }
		public AdRequest lastRequest { get; private set; }
		public bool isShowing { get; private set; }
		public int shownCount { get; private set; }

		public void LoadAd(AdRequest request)
		{
			lastRequest = request;
			if (loading || isShowing) {
				return;
			}
			loading = true;
			AdFrameRunner.After(AdFrameRunner.LoadFrames, () => {
				loading = false;
				loaded = true;
				if (OnAdLoaded != null) {
					OnAdLoaded(this, EventArgs.Empty);
				}
			}, () => loading = false);
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			if (!loaded || isShowing) {
				UnityEngine.Debug.LogWarning("InterstitialAd " + adUnitId + ": no ad loaded to show");
				return;
			}
			loaded = false;
			isShowing = true;
			AdFrameRunner.After(AdFrameRunner.PlayFrames, () => {
				isShowing = false;
				shownCount++;
				if (OnAdClosed != null) {
					OnAdClosed(this, EventArgs.Empty);
				}
			}, () => isShowing = false);
		}
	}
}
