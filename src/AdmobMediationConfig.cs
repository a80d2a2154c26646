/*
 * Reads the ad networks' ids from a parsed JSON object into plain string fields, one key per field
 * with the key spelled as the field name.
 */
using Boomlagoon.JSON;

// The ad networks' ids that AdMob mediation and Unity Ads read from the build setup (The.config.admobMediation).
public class AdmobMediationConfig
{
	public string AdColonyAppId;
	public string AdColonyZoneId;
	public string ChartboostAppId;
	public string ChartboostSecret;
	public string UnityZoneId;
	public string VungleAppId;

	public static AdmobMediationConfig DeserializeJson(JsonObject source)
	{
		var result = new AdmobMediationConfig();
		// A missing object still gives an instance, with every id left null, so callers need no
		// null check on the config itself.
		if (source == null)
		{
			return result;
		}
		result.AdColonyAppId = source.GetString("AdColonyAppId");
		result.AdColonyZoneId = source.GetString("AdColonyZoneId");
		result.ChartboostAppId = source.GetString("ChartboostAppId");
		result.ChartboostSecret = source.GetString("ChartboostSecret");
		result.UnityZoneId = source.GetString("UnityZoneId");
		result.VungleAppId = source.GetString("VungleAppId");
		return result;
	}
}
