/*
 * Builds the build setup from a parsed JSON object: strings are copied directly, featureList and
 * flags come from arrays, the mediation ids go through AdmobMediationConfig, and each
 * VideoAdsPlace gets its own video ad event.
 */
using System;
using System.Collections.Generic;
using Boomlagoon.JSON;

// The build setup behind The.config (src/Resources/BuildConfig.json): ids, features and flags of this build.
public class BuildConfig
{
	public string bundleID;
	public string adUnitId;
	public string bannerUnitId;
	public string unityVideoAdsGameId;
	public string lobbyServerAddress;
	/// <summary>
	/// Both lists start empty, so an absent array leaves an empty list rather than null.
	/// </summary>
	public List<string> featureList = new List<string>();
	public List<Flag> flags = new List<Flag>();
	public AdmobMediationConfig admobMediation;
	public Dictionary<VideoAdsPlace, VideoAdEvent> videoAds = new Dictionary<VideoAdsPlace, VideoAdEvent>();

	public bool HasFlag(Flag flag)
	{
		return flags.Contains(flag);
	}

	public static BuildConfig DeserializeJson(JsonObject source)
	{
		var result = new BuildConfig();
		result.bundleID = source.GetString("bundleID");
		result.adUnitId = source.GetString("adUnitId");
		result.bannerUnitId = source.GetString("bannerUnitId");
		result.unityVideoAdsGameId = source.GetString("unityVideoAdsGameId");
		result.lobbyServerAddress = source.GetString("lobbyServerAddress");
		var features = source.GetArray("featureList");
		if (features != null)
		{
			foreach (var feature in features)
			{
				result.featureList.Add(feature.Str);
			}
		}
		var flags = source.GetArray("flags");
		if (flags != null)
		{
			foreach (var flag in flags)
			{
				// Each flag string must name a Flag member exactly; Enum.Parse throws on any
				// other, and the whole read fails.
				result.flags.Add((Flag)Enum.Parse(typeof(Flag), flag.Str));
			}
		}
		result.admobMediation = AdmobMediationConfig.DeserializeJson(source.GetObject("admobMediation"));
		var videoAds = source.GetObject("videoAds");
		// Every place gets an entry even when "videoAds" is absent, in which case
		// VideoAdEvent.DeserializeJson is given null for it.
		foreach (VideoAdsPlace place in Enum.GetValues(typeof(VideoAdsPlace)))
		{
			result.videoAds[place] = VideoAdEvent.DeserializeJson(videoAds == null ? null : videoAds.GetObject(place.ToString()));
		}
		return result;
	}
}
