/// <summary>
/// The places an ad is shown from; UnityAdManager keys its providers and timers by them.
/// </summary>
public enum VideoAdsPlace {
	WinLevelAuto,
	LoseLevelAuto,
	Banner,
}
