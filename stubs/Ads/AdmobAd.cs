// Stand-in for AdmobAd (NeatPlug "Admob Ad" Unity plugin, global namespace, no network): a plain singleton; LoadInterstitialAd loads by the next frame.
using UnityEngine;

public class AdmobAd
{
	private static AdmobAd instance;

	private readonly AdSlot interstitial = new AdSlot();
	private string adUnitId;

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
		interstitial.Load();
	}

	public bool IsInterstitialAdReady()
	{
		return interstitial.loaded;
	}
}
