/*
 * A level's campaign, index and type, read from and written to JSON. A new instance has campaign
 * None, index 0 and type Normal.
 */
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
		result.campaign = Utils.ParseEnum(source.GetString("campaign"), Campaign.None);
		result.index = (int)source.GetLong("index");
		result.levelType = Utils.ParseEnum(source.GetString("levelType"), LevelType.Normal);
		return result;
	}

	public JsonObject SerializeJson()
	{
		var json = new JsonObject();
		json.Add("campaign", Utils.EncodeNonAsciiCharacters(campaign.ToString()));
		// Index 0 is left out, while campaign and levelType are always written.
		if (index != 0)
		{
			json.Add("index", index);
		}
		json.Add("levelType", Utils.EncodeNonAsciiCharacters(levelType.ToString()));
		return json;
	}
}
