// What the player has reached, read from The.progress and from the levels' own data.
public static class ProgressLogic
{
	// What a level's button does in a given state.
	public class LevelSpriteConfig
	{
		public LevelButtonAction action;

		public LevelSpriteConfig(LevelButtonAction action)
		{
			this.action = action;
		}
	}

	private static Progress progress
	{
		get
		{
			return The.progress as Progress;
		}
	}

	public static int GetLevelScores(Campaign campaign, int index)
	{
		var record = progress.GetLevel(campaign, index, false);
		return record != null ? record.scores : 0;
	}

	public static int GetKeys(Campaign campaign, int index)
	{
		var record = progress.GetLevel(campaign, index, false);
		return record != null ? record.keys : 0;
	}

	public static void AddKeys(int keys, Campaign campaign, int index)
	{
		progress.GetLevel(campaign, index, true).keys += keys;
		Save();
	}

	// Keeps the progress in Prefs as Setup's save JSON; GlobalSetup reads it back.
	public static void Save()
	{
		Prefs.SetString(PrefsKind.progress, progress.SerializeJson().ToString());
		Prefs.Save();
	}

	// Keys the level still needs before its key requirement is met.
	public static int GetRemainingKeys(Campaign campaign, int index)
	{
		var level = The.campaigns.GetLevelByIndex(campaign, index, false);
		var requirements = level != null ? level.GetRequirements() : null;
		if (requirements == null || !requirements.IsKeys())
		{
			return 0;
		}
		int remaining = requirements.GetKeys() - GetKeys(campaign, index);
		return remaining > 0 ? remaining : 0;
	}

	public static bool IsLevelCompleted(LevelConfigAbstract level)
	{
		if (level == null)
		{
			return false;
		}
		var record = progress.GetLevel(level.levelParameters.campaign, level.levelParameters.index, false);
		return record != null && record.completed;
	}

	public static int GetStars(LevelConfigAbstract level, int score)
	{
		if (level == null)
		{
			return 0;
		}
		int stars = 0;
		for (int star = 1; star <= The.setup.maxStars; star++)
		{
			if (score >= level.GetNeededScoreFor(star))
			{
				stars = star;
			}
		}
		return stars;
	}

	public static int GetTotalStars()
	{
		int total = 0;
		foreach (var record in progress.levels)
		{
			var level = The.campaigns.GetLevelByIndex(record.campaign, record.index, false);
			total += GetStars(level, record.scores);
		}
		return total;
	}

	// The first campaign of the build is always open; the others once the progress records them.
	public static bool IsCampaignUnlocked(Campaign campaign)
	{
		return The.campaignSetup.campaigns.IndexOf(campaign) == 0 || progress.unlockedCampaigns.Contains(campaign);
	}

	// A level is open when its campaign is open, the level before it is completed and its requirements are met.
	public static UnlockState GetLevelUnlockState(LevelConfigAbstract level)
	{
		if (level == null)
		{
			return UnlockState.Locked;
		}
		var parameters = level.levelParameters;
		if (!IsCampaignUnlocked(parameters.campaign))
		{
			return UnlockState.CampaignLocked;
		}
		if (parameters.index > GetFirstLevelIndex(parameters.campaign))
		{
			var previous = The.campaigns.GetLevelByIndex(parameters.campaign, parameters.index - 1, false);
			if (previous != null && !IsLevelCompleted(previous))
			{
				return UnlockState.Locked;
			}
		}
		var requirements = level.GetRequirements();
		if (requirements != null && !requirements.Fits(level))
		{
			return UnlockState.RequirementsNotMet;
		}
		return UnlockState.Unlocked;
	}

	public static LevelSpriteConfig GetLevelStateConfig(LevelType levelType, UnlockState state)
	{
		switch (state)
		{
			case UnlockState.CampaignLocked:
				return new LevelSpriteConfig(LevelButtonAction.CampaignUnlockScreen);

			case UnlockState.Locked:
				return new LevelSpriteConfig(levelType == LevelType.BonusLevel ? LevelButtonAction.ShowBonusPopupLocked : LevelButtonAction.NoAction);

			case UnlockState.RequirementsNotMet:
				return new LevelSpriteConfig(levelType == LevelType.BonusLevel ? LevelButtonAction.ShowBonusPopupLocked : LevelButtonAction.ShowLevelRequirements);

			default:
				return new LevelSpriteConfig(levelType == LevelType.BonusLevel ? LevelButtonAction.ShowBonusPopupStart : LevelButtonAction.StartLevel);
		}
	}

	public static LevelConfigAbstract GetLevelConfig(CampaignLevelIndex index)
	{
		return The.campaigns.GetLevelByIndex(index.campaign, index.levelIndex, false);
	}

	// The furthest level the player has reached (open, or waiting only for its requirements), through the campaigns in order.
	public static CampaignLevelIndex GetMaxUnlockedLevelAndCampaign()
	{
		var campaigns = The.campaignSetup.campaigns;
		var result = new CampaignLevelIndex(campaigns[0], GetFirstLevelIndex(campaigns[0]));
		foreach (var campaign in campaigns)
		{
			LevelConfigAbstract level;
			for (int index = GetFirstLevelIndex(campaign); (level = The.campaigns.GetLevelByIndex(campaign, index, false)) != null; index++)
			{
				var state = GetLevelUnlockState(level);
				if (state == UnlockState.Locked || state == UnlockState.CampaignLocked)
				{
					return result;
				}
				result = new CampaignLevelIndex(campaign, index);
			}
		}
		return result;
	}

	// Campaign level files may count from 0 or from 1.
	internal static int GetFirstLevelIndex(Campaign campaign)
	{
		if (The.campaigns.GetLevelByIndex(campaign, 0, false) == null && The.campaigns.GetLevelByIndex(campaign, 1, false) != null)
		{
			return 1;
		}
		return 0;
	}

	internal static int GetLevelCount(Campaign campaign)
	{
		int first = GetFirstLevelIndex(campaign);
		int count = 0;
		while (The.campaigns.GetLevelByIndex(campaign, first + count, false) != null)
		{
			count++;
		}
		return count;
	}
}
