/*
 * Requirements form a tree: a node is either a leaf such as Keys or Stars with an amount, or an
 * Or/And node over its child requirements. Fits walks the tree against the player's progress.
 * Find, and through it GetKeys and GetStars, searches the tree depth-first for the first leaf of a
 * type.
 */
using System;
using System.Collections.Generic;
using Boomlagoon.JSON;

// What opens a locked level: one requirement (keys, stars, ...) or an Or/And of several.
[Serializable]
public class LevelRequirements
{
	public LevelRequirementType type = LevelRequirementType.None;
	public int amount;
	public List<LevelRequirements> requirements = new List<LevelRequirements>();

	public LevelRequirements()
	{
	}

	public static LevelRequirements DeserializeJson(JsonObject source)
	{
		if (source == null)
		{
			return null;
		}

		var result = new LevelRequirements();
		result.type = Utils.ParseEnum(source.GetString("type"), LevelRequirementType.None);
		result.amount = (int)source.GetLong("amount");
		var requirementsArray = source.GetArray("requirements");
		if (requirementsArray != null)
		{
			result.requirements = new List<LevelRequirements>();
			foreach (var arrayValue in requirementsArray)
			{
				var requirementsItem = LevelRequirements.DeserializeJson(arrayValue.Obj);
				// Null children are dropped, so the list read from JSON never holds null.
				if (requirementsItem != null)
				{
					result.requirements.Add(requirementsItem);
				}
			}
		}
		return result;
	}

	public JsonObject SerializeJson()
	{
		var json = new JsonObject();
		json.Add("type", Utils.EncodeNonAsciiCharacters(type.ToString()));
		if (amount != 0)
		{
			json.Add("amount", amount);
		}
		// Children are written only when there are some, and null ones are skipped.
		if (requirements != null && requirements.Count > 0)
		{
			var requirementsArray = new JSONArray();
			foreach (var value in requirements)
			{
				if (value != null)
				{
					requirementsArray.Add(value.SerializeJson());
				}
			}
			json.Add("requirements", requirementsArray);
		}
		return json;
	}

	public bool IsKeys()
	{
		return Find(LevelRequirementType.Keys) != null;
	}

	public bool IsStars()
	{
		return Find(LevelRequirementType.Stars) != null;
	}

	public int GetKeys()
	{
		var keys = Find(LevelRequirementType.Keys);
		// Takes the amount of the first Keys node found depth-first and ignores later ones, e.g.
		// an Or of Keys 3 and Keys 5 gives 3; with no Keys node it gives 0.
		return keys != null ? keys.amount : 0;
	}

	public int GetStars()
	{
		var stars = Find(LevelRequirementType.Stars);
		return stars != null ? stars.amount : 0;
	}

	public bool FitsKeys(Campaign campaign, int index)
	{
		return ProgressLogic.GetKeys(campaign, index) >= GetKeys();
	}

	public bool FitsStars()
	{
		return ProgressLogic.GetTotalStars() >= GetStars();
	}

	public bool Fits(LevelConfigAbstract level)
	{
		switch (type)
		{
			case LevelRequirementType.None:
				return true;

			// An Or with no children is never met, and an And with no children is always met.
			case LevelRequirementType.Or:
				foreach (var requirement in requirements)
				{
					if (requirement.Fits(level))
					{
						return true;
					}
				}
				return false;

			case LevelRequirementType.And:
				foreach (var requirement in requirements)
				{
					if (!requirement.Fits(level))
					{
						return false;
					}
				}
				return true;

			case LevelRequirementType.Keys:
				// Keys are counted for the level's own campaign and index, so a null level fails
				// this requirement.
				return level != null && FitsKeys(level.levelParameters.campaign, level.levelParameters.index);

			case LevelRequirementType.Stars:
				return FitsStars();

			default:
				// Vip, Friends, Time, Ruby and Artifact requirements are not kept in the progress yet: not met.
				return false;
		}
	}

	/// <summary>
	/// Depth-first: this node is checked first, then each child's subtree in list order.
	/// </summary>
	private LevelRequirements Find(LevelRequirementType requirementType)
	{
		if (type == requirementType)
		{
			return this;
		}
		foreach (var requirement in requirements)
		{
			var found = requirement.Find(requirementType);
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}
}
