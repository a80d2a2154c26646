// Stand-in for AdmobAd (NeatPlug "Admob Ad" Unity plugin, global namespace, no network): a plain singleton; LoadInterstitialAd loads by the next frame, ShowInterstitialAd plays it over frames.
using UnityEngine;

public class AdmobAd
{
	private static AdmobAd instance;

	private bool interstitialReady;
	private bool interstitialLoading;

	private AdmobAd()
	{
	}

	public static AdmobAd Instance()
	{
		if (instance == null) {
			instance = new AdmobAd();
		}
		return instance;
	}

	/// <summary>Host view: the ad unit id given to Init, whether an interstitial is on screen, how many played to the end.</summary>
	public string adUnitId { get; private set; }
	public bool isInterstitialShowing { get; private set; }
	public int interstitialShownCount { get; private set; }

	public void Init(string adUnitId)
	{
		this.adUnitId = adUnitId;
	}

	public void LoadInterstitialAd()
	{
		if (string.IsNullOrEmpty(adUnitId)) {
			Debug.LogWarning("AdmobAd: LoadInterstitialAd before Init");
			return;
		}
		if (interstitialLoading || interstitialReady || isInterstitialShowing) {
			return;
		}
		interstitialLoading = true;
		AdFrameRunner.After(AdFrameRunner.LoadFrames, () => {
			interstitialLoading = false;
			interstitialReady = true;
		}, () => interstitialLoading = false);
	}

	public bool IsInterstitialAdReady()
	{
		return interstitialReady;
	}

	public void ShowInterstitialAd()
	{
		if (!interstitialReady) {
			Debug.LogWarning("AdmobAd: no interstitial loaded to show");
			return;
		}
		interstitialReady = false;
		isInterstitialShowing = true;
		AdFrameRunner.After(AdFrameRunner.PlayFrames, () => {
			isInterstitialShowing = false;
			interstitialShownCount++;
		}, () => isInterstitialShowing = false);
	}
}
