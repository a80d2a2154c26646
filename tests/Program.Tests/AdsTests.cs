/*
 * Boots the game on Android with one ad place set to an ad type, then checks how the ad manager
 * answers ShowAd: at once, after some frames, or with a refusal. It also checks the GUI block,
 * banner visibility and premium refusal.
 */
using System.Linq;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdsTests
{
	// The booted Android game with its GUI scene object; place gets adType, then the ad manager starts and the ads load.
	static void Boot(VideoAdsPlace place, AdType adType, string data = "", System.Action configure = null)
	{
		UnityHost.Reset();
		// This is set before GlobalSetup is added, so anything that reads Application.platform
		// while it is being added already gets Android.
		UnityHost.platform = RuntimePlatform.Android;
		new GameObject("GlobalSetup").AddComponent<GlobalSetup>();
		// These edits land after GlobalSetup is added but before the first frame, so code run in
		// those frames sees them.
		The.config.videoAds[place].adType = adType;
		The.config.videoAds[place].data = data;
		if (configure != null) {
			configure();
		}
		UnityHost.RunFrames(3);
	}

	/// <summary>
	/// Reads the callback's value right after ShowAd returns. True or false means ShowAd answered
	/// at once; null means the answer is still pending.
	/// </summary>
	static bool? Show(VideoAdsPlace place)
	{
		bool? result = null;
		UnityAdManager.Instance.ShowAd(place, watched => result = watched);
		return result;
	}

	[Fact]
	public void UnityAdPlaysInThePlacesZoneWithTheGuiBlocked()
	{
		Boot(VideoAdsPlace.WinLevelAuto, AdType.UnityAds, "winZone");
		bool? result = null;
		UnityAdManager.Instance.ShowAd(VideoAdsPlace.WinLevelAuto, watched => result = watched);
		Assert.NotNull(GameObject.Find("BlockedScreen"));
		// With the boot's three frames behind, 29 frames at 1/60 s (about 0.48 s) are not enough
		// for the ad to end, but 31 frames (about 0.52 s) are.
		UnityHost.RunFrames(29);
		Assert.Null(result);

		UnityHost.RunFrames(2);
		Assert.True(result);
		Assert.Equal("winZone", Advertisement.playedPlacements.Last());
		Assert.Null(GameObject.Find("BlockedScreen"));
		Assert.Equal("1000000", Advertisement.gameId);
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void AdMobInterstitialsEndWatchedAfterFrames()
	{
		Boot(VideoAdsPlace.LoseLevelAuto, AdType.AdMobInterstitial, "ca-app-pub-1/2", () => {
			The.config.featureList.AddRange(new[] { "Android: Vungle", "Android: Admob Adapters" });
			The.config.admobMediation.VungleAppId = "vungle1";
			The.config.admobMediation.ChartboostAppId = "cb1";
			The.config.admobMediation.ChartboostSecret = "cbSecret";
		});
		Assert.Equal("vungle1", Vungle.androidAppId);
		Assert.Equal("cbSecret", Object.FindObjectOfType<Chartboost>().appSignature);
		Assert.Equal("ca-app-pub-1/2", The.config.adUnitId);

		bool? mediation = null, interstitial = null;
		UnityAdManager.Instance.ShowAd(VideoAdsPlace.WinLevelAuto, watched => mediation = watched);
		UnityAdManager.Instance.ShowAd(VideoAdsPlace.LoseLevelAuto, watched => interstitial = watched);
		// Both ads are still running after one second, and both have reported watched about 2.1 s
		// after being shown.
		UnityHost.RunSeconds(1f);
		Assert.Null(mediation);
		Assert.Null(interstitial);
		UnityHost.RunSeconds(1.1f);
		Assert.True(mediation);
		Assert.True(interstitial);

		bool closed = false;
		// A null callback is accepted without an error, as the empty error list checks; the second
		// call's callback runs within one frame.
		ZenmerexHelper.ShowFullscreenAd(0, null);
		ZenmerexHelper.ShowFullscreenAd(0, () => closed = true);
		UnityHost.Frame();
		Assert.True(closed);
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void HeyzapAdsAreNeverReady()
	{
		Boot(VideoAdsPlace.WinLevelAuto, AdType.HeyzapMediationInterstitial);
		Assert.False(Show(VideoAdsPlace.WinLevelAuto));
		Boot(VideoAdsPlace.WinLevelAuto, AdType.HeyzapMediationRewardedVideo);
		Assert.False(Show(VideoAdsPlace.WinLevelAuto));
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void BannerLoadsHiddenShowsAndHides()
	{
		Boot(VideoAdsPlace.Banner, AdType.AdMobMediationBanner);
		BannerView banner = BannerView.made.Last();
		Assert.True(banner.isLoaded);
		Assert.False(banner.visible);
		ZenmerexHelper.ShowBanner();
		Assert.True(banner.visible);
		UnityAdManager.Instance.HideAd(VideoAdsPlace.Banner);
		Assert.False(banner.visible);
	}

	[Fact]
	public void HouseAdOpensOnceInAnInterval()
	{
		Boot(VideoAdsPlace.LoseLevelAuto, AdType.ZenmerexHouseAds);
		Assert.True(Show(VideoAdsPlace.LoseLevelAuto));
		// A second show right after the first is refused and makes no second prefab copy; after
		// 120 one-second frames a show is accepted again.
		Assert.False(Show(VideoAdsPlace.LoseLevelAuto));
		Assert.Single(UnityHost.roots, o => o.name == "houseAdsPrefabHorizontal(Clone)");

		UnityHost.RunSeconds(120f, 1f);
		Assert.True(Show(VideoAdsPlace.LoseLevelAuto));
	}

	[Fact]
	public void PremiumGetsNoAutoAds()
	{
		Boot(VideoAdsPlace.LoseLevelAuto, AdType.UnityAds);
		Assert.True(ZenmerexHelper.ShowAdsNow());
		// Once the premium pref is set, both auto places are refused at once, WinLevelAuto
		// included, though the boot never configured it.
		Prefs.SetInt(PrefsKind.premiumAccount, 1);
		Assert.False(ZenmerexHelper.ShowAdsNow());
		Assert.False(Show(VideoAdsPlace.LoseLevelAuto));
		Assert.False(Show(VideoAdsPlace.WinLevelAuto));
	}

	[Fact]
	public void ShowadLoadsAnAdmobInterstitial()
	{
		UnityHost.Reset();
		new GameObject("showad").AddComponent<showad>();
		UnityHost.RunFrames(3);
		Assert.True(AdmobAd.Instance().IsInterstitialAdReady());
	}
}
