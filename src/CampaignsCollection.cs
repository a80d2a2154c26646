/*
 * Loads a campaign level's JSON text from Resources and caches the parsed level under its path, so
 * campaign X, index 3 is keyed "Levels/X/3".
 */
using System.Collections.Generic;
using UnityEngine;

// The campaign levels (The.campaigns): level files shipped in Resources/Levels/<Campaign>/<index>.json, loaded once each.
public class CampaignsCollection
{
	private readonly Dictionary<string, LevelConfigAbstract> levels = new Dictionary<string, LevelConfigAbstract>();

	public LevelConfigAbstract GetLevelByIndex(Campaign campaign, int levelIndex, bool reload)
	{
		string path = "Levels/" + campaign + "/" + levelIndex;
		LevelConfigAbstract level;
		// With reload the cache is skipped, and a null cached entry loads again too.
		if (!reload && levels.TryGetValue(path, out level) && level != null)
		{
			return level;
		}
		var file = Resources.Load(path) as TextAsset;
		// A missing file returns null and caches nothing.
		if (file == null)
		{
			return null;
		}
		level = The.setup.DeserializeLevelConfig(file.text, new GameObject(path));
		levels[path] = level;
		return level;
	}
}
