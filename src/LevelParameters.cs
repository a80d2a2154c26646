using System;
using Boomlagoon.JSON;

[Serializable]
public class LevelParameters
{
	public Campaign campaign = Campaign.None;
	public int index;
	public LevelType levelType = LevelType.Normal;

	public LevelParameters()
	{
	}

	public static LevelParameters DeserializeJson(JsonObject source)
	{
		if (source == null)
		{
			return null;
		}

		var result = new LevelParameters();
		result.campaign = Campaign.None;
		try
		{
			var sourceString = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("campaign"));
			if(sourceString != string.Empty)
			{
				result.campaign = (Campaign)Enum.Parse(typeof(Campaign), sourceString);
			}
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("Enum parse error " + ex);
		}
		result.index = (int)source.GetLong("index");
		result.levelType = LevelType.Normal;
		try
		{
			var sourceString = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("levelType"));
			if(sourceString != string.Empty)
			{
				result.levelType = (LevelType)Enum.Parse(typeof(LevelType), sourceString);
			}
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("Enum parse error " + ex);
		}
		return result;
	}

	public JsonObject SerializeJson()
	{
		var json = new JsonObject();
		json.Add("campaign", Utils.EncodeNonAsciiCharacters(campaign.ToString()));
		if (index != 0)
		{
			json.Add("index", index);
		}
		json.Add("levelType", Utils.EncodeNonAsciiCharacters(levelType.ToString()));
		return json;
	}
}
