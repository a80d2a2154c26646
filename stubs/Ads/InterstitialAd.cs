// Stand-in for GoogleMobileAds.Api.InterstitialAd (Google Mobile Ads Unity plugin <= 6, no network): LoadAd loads by the next frame (OnAdLoaded); Show plays it over frames, then OnAdClosed; a shown ad must be loaded again.
using System;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd
	{
		private readonly string adUnitId;
		private readonly AdSlot slot = new AdSlot();

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<EventArgs> OnAdClosed;

		public void LoadAd(AdRequest request)
		{
			slot.Load(() => {
				if (OnAdLoaded != null) {
					OnAdLoaded(this, EventArgs.Empty);
				}
			});
		}

		public bool IsLoaded()
		{
			return slot.loaded;
		}

		public void Show()
		{
			if (!slot.loaded) {
				UnityEngine.Debug.LogWarning("InterstitialAd " + adUnitId + ": no ad loaded to show");
				return;
			}
			slot.Play(() => {
				if (OnAdClosed != null) {
					OnAdClosed(this, EventArgs.Empty);
				}
			});
		}
	}
}
