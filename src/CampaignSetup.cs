/*
 * Keeps the campaigns in the order their enum names appear in the JSON array and steps from one to
 * the next; a missing array gives an empty list.
 */
using System;
using System.Collections.Generic;
using Boomlagoon.JSON;

// The campaigns of the build in their order (The.campaignSetup), read from BuildConfig.json's "campaigns".
public class CampaignSetup
{
	public List<Campaign> campaigns = new List<Campaign>();

	public Campaign GetNextCampaign(Campaign campaign)
	{
		int index = campaigns.IndexOf(campaign);
		// A campaign missing from the list, or the last one, has no successor and gives
		// Campaign.None.
		if (index < 0 || index + 1 >= campaigns.Count)
		{
			return Campaign.None;
		}
		return campaigns[index + 1];
	}

	public static CampaignSetup DeserializeJson(JSONArray source)
	{
		var result = new CampaignSetup();
		if (source != null)
		{
			foreach (var campaign in source)
			{
				result.campaigns.Add((Campaign)Enum.Parse(typeof(Campaign), campaign.Str));
			}
		}
		return result;
	}
}
