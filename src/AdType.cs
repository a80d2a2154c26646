/// <summary>
/// Names an advertising source and format; None means no ad is selected.
/// </summary>
public enum AdType {
	None,
	UnityAds,
	AdMobAds,
	AdMobInterstitial,
	ZenmerexHouseAds,
	FacebookInterstitial,
	AdMobMediationInterstitial,
	HeyzapMediationInterstitial,
	HeyzapMediationRewardedVideo,
	HeyzapMediationBanner,
	AdMobMediationBanner,
}
