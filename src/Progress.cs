/*
 * Level records are matched by campaign and level index and made on demand by GetLevel, and the
 * whole object round-trips through Boomlagoon JSON. ProgressLogic reads it as The.progress and
 * writes it back to Prefs with SerializeJson.
 */
using System.Collections.Generic;
using Boomlagoon.JSON;

// The game's save: per level its best score, keys and completion, the campaigns opened beside the first, and the wallet.
public class Progress : ProgressAbstract
{
	public class LevelRecord
	{
		public Campaign campaign;
		public int index;
		public int scores;
		public int keys;
		public bool completed;

		/// <summary>
		/// A null source gives a null record, which Progress.DeserializeJson skips; Campaign.None
		/// is the fallback handed to ParseEnum.
		/// </summary>
		public static LevelRecord DeserializeJson(JsonObject source)
		{
			if (source == null)
			{
				return null;
			}

			var result = new LevelRecord();
			result.campaign = Utils.ParseEnum(source.GetString("campaign"), Campaign.None);
			result.index = (int)source.GetLong("index");
			result.scores = (int)source.GetLong("scores");
			result.keys = (int)source.GetLong("keys");
			result.completed = source.GetBoolean("completed");
			return result;
		}

		public JsonObject SerializeJson()
		{
			var json = new JsonObject();
			// The campaign name is always written, while zero counters and a false completed are
			// left out; e.g. index 3, scores 0, keys 2, not completed gives campaign, index and
			// keys only.
			json.Add("campaign", Utils.EncodeNonAsciiCharacters(campaign.ToString()));
			if (index != 0)
			{
				json.Add("index", index);
			}
			if (scores != 0)
			{
				json.Add("scores", scores);
			}
			if (keys != 0)
			{
				json.Add("keys", keys);
			}
			if (completed)
			{
				json.Add("completed", completed);
			}
			return json;
		}
	}

	public List<LevelRecord> levels = new List<LevelRecord>();
	public List<Campaign> unlockedCampaigns = new List<Campaign>();
	public int rubies;
	/// <summary>
	/// A Progress made with new starts with full lives; a loaded one takes lives from the JSON
	/// instead.
	/// </summary>
	public int lives = Wealth.MaxLives;

	public Progress()
	{
	}

	// The level's record; with create, a new empty one when the level has none yet.
	public LevelRecord GetLevel(Campaign campaign, int index, bool create)
	{
		// Linear search; the first matching record wins, so any duplicate after it is never
		// returned.
		foreach (var level in levels)
		{
			if (level.campaign == campaign && level.index == index)
			{
				return level;
			}
		}
		if (!create)
		{
			return null;
		}
		// The new record is appended to levels, so the next save writes it.
		var record = new LevelRecord { campaign = campaign, index = index };
		levels.Add(record);
		return record;
	}

	public static Progress DeserializeJson(JsonObject source)
	{
		if (source == null)
		{
			return null;
		}

		// Starts from a new Progress, whose MaxLives lives are overwritten further down.
		var result = new Progress();
		var levelsArray = source.GetArray("levels");
		if (levelsArray != null)
		{
			foreach (var arrayValue in levelsArray)
			{
				// Entries for which LevelRecord.DeserializeJson returns null are skipped.
				var levelsItem = LevelRecord.DeserializeJson(arrayValue.Obj);
				if (levelsItem != null)
				{
					result.levels.Add(levelsItem);
				}
			}
		}
		var unlockedCampaignsArray = source.GetArray("unlockedCampaigns");
		if (unlockedCampaignsArray != null)
		{
			foreach (var arrayValue in unlockedCampaignsArray)
			{
				var campaign = Utils.ParseEnum(arrayValue.Str, Campaign.None);
				// Entries read as Campaign.None are dropped, so the list holds only named
				// campaigns.
				if (campaign != Campaign.None)
				{
					result.unlockedCampaigns.Add(campaign);
				}
			}
		}
		result.rubies = (int)source.GetLong("rubies");
		// lives is set from the JSON here, so the MaxLives default applies only to a Progress not
		// read from JSON.
		result.lives = (int)source.GetLong("lives");
		return result;
	}

	public JsonObject SerializeJson()
	{
		var json = new JsonObject();
		var levelsArray = new JSONArray();
		foreach (var value in levels)
		{
			levelsArray.Add(value.SerializeJson());
		}
		json.Add("levels", levelsArray);
		var unlockedCampaignsArray = new JSONArray();
		foreach (var value in unlockedCampaigns)
		{
			// Campaigns are written by enum name, the form ParseEnum reads back in
			// DeserializeJson.
			unlockedCampaignsArray.Add(value.ToString());
		}
		json.Add("unlockedCampaigns", unlockedCampaignsArray);
		json.Add("rubies", rubies);
		json.Add("lives", lives);
		return json;
	}
}
