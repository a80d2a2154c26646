// A level's place: its campaign and its index in that campaign.
public class CampaignLevelIndex
{
	public Campaign campaign;
	public int levelIndex;

	public CampaignLevelIndex(Campaign campaign, int levelIndex)
	{
		this.campaign = campaign;
		this.levelIndex = levelIndex;
	}

	// A world map without real campaigns counts its levels on across the campaigns: an index past
	// the campaign's last level goes on in the next campaign. Null when no campaign holds it.
	public static CampaignLevelIndex ConstructCorrectLevelIndex(Campaign campaign, int levelIndex)
	{
		while (campaign != Campaign.None)
		{
			int first = ProgressLogic.GetFirstLevelIndex(campaign);
			int count = ProgressLogic.GetLevelCount(campaign);
			if (levelIndex < first)
			{
				return null;
			}
			if (levelIndex < first + count)
			{
				return new CampaignLevelIndex(campaign, levelIndex);
			}
			levelIndex -= count;
			campaign = The.campaignSetup.GetNextCampaign(campaign);
		}
		return null;
	}
}
