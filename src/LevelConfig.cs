/*
 * Holds a level's board and settings and maps them to and from JSON. DeserializeJson replaces each
 * of the four lists with a fresh one and reads every field, using default objects where
 * levelParameters or winTarget are missing. SerializeJson writes most fields only when they differ
 * from their default, which keeps level files small. The star scores feed GetNeededScoreFor and
 * the localized target texts.
 */
using System;
using System.Collections.Generic;
using Boomlagoon.JSON;

// A level of the game: its board (rows of cells) and what its file says about it.
// Setup.DeserializeLevelConfig puts it on a GameObject and fills it from the level's JSON.
public class LevelConfig : LevelConfigAbstract
{
	public int numberOfColumns;
	public List<Row> rows = new List<Row>();

	public List<TutorialStep> tutorial = new List<TutorialStep>();
	public int tutorialRandomSeed;
	public List<BoosterCount> freeBoosters = new List<BoosterCount>();

	public int star1Score;
	public int star2Score;
	public int star3Score;
	public int timeLimit;

	public WinTarget winTarget = new WinTarget();
	public LevelRequirements requirements;
	public Race race = Race.None;
	public List<Gate> gates = new List<Gate>();
	public Test test;
	public string shuffleStrategy;
	public WaterFlowRule waterFlowRule;

	public override WinCondition WinCondition
	{
		get
		{
			return winTarget.WinCondition;
		}
	}

	/// <summary>
	/// Zero or negative stars need no score, and one and two map to their own thresholds. Any count
	/// above two uses the three-star score, e.g. GetNeededScoreFor(5) returns star3Score.
	/// </summary>
	public override int GetNeededScoreFor(int stars)
	{
		if (stars <= 0)
		{
			return 0;
		}
		switch (stars)
		{
			case 1:
				return star1Score;
			case 2:
				return star2Score;
			default:
				return star3Score;
		}
	}

	public override int GetTimeLimit()
	{
		return timeLimit;
	}

	public override string GetTargetText()
	{
		// The localization key is "LevelTarget" followed by the win condition's name. The format
		// gets the one-star score as {0} and the time limit as {1}.
		return string.Format(Localization.Get("LevelTarget" + WinCondition), GetNeededScoreFor(1), timeLimit);
	}

	public override string GetShortTargetText()
	{
		return string.Format(Localization.Get("LevelTargetShort" + WinCondition), GetNeededScoreFor(1), timeLimit);
	}

	public override Race GetRace()
	{
		return race;
	}

	public override LevelRequirements GetRequirements()
	{
		return requirements;
	}

	public void DeserializeJson(JsonObject source)
	{
		// A null source leaves every field as it was.
		if (source == null)
		{
			return;
		}

		var levelParametersObject = source.GetObject("levelParameters");
		// A missing object gives a default LevelParameters rather than null, so levelParameters
		// stays usable by the GUI.
		levelParameters = levelParametersObject != null ? LevelParameters.DeserializeJson(levelParametersObject) : new LevelParameters();

		rows = new List<Row>();
		var rowsArray = source.GetArray("rows");
		if (rowsArray != null)
		{
			foreach (var arrayValue in rowsArray)
			{
				// Whatever Row.DeserializeJson returns is added without a null check;
				// SerializeJson writes null rows back as JSON null.
				var rowsItem = Row.DeserializeJson(arrayValue.Obj);
				rows.Add(rowsItem);
			}
		}
		numberOfColumns = (int)source.GetLong("numberOfColumns");
		// A zero column count is derived from the widest row, e.g. rows of 7, 9 and 8 cells give
		// 9; null rows and rows without cells are skipped.
		if (numberOfColumns == 0)
		{
			foreach (var row in rows)
			{
				if (row != null && row.cells != null)
				{
					numberOfColumns = Math.Max(numberOfColumns, row.cells.Count);
				}
			}
		}

		tutorial = new List<TutorialStep>();
		var tutorialArray = source.GetArray("tutorial");
		if (tutorialArray != null)
		{
			foreach (var arrayValue in tutorialArray)
			{
				var tutorialItem = TutorialStep.DeserializeJson(arrayValue.Obj);
				tutorial.Add(tutorialItem);
			}
		}
		tutorialRandomSeed = (int)source.GetLong("tutorialRandomSeed");

		freeBoosters = new List<BoosterCount>();
		var freeBoostersArray = source.GetArray("freeBoosters");
		if (freeBoostersArray != null)
		{
			foreach (var arrayValue in freeBoostersArray)
			{
				var freeBoostersItem = BoosterCount.DeserializeJson(arrayValue.Obj);
				freeBoosters.Add(freeBoostersItem);
			}
		}

		star1Score = (int)source.GetLong("star1Score");
		star2Score = (int)source.GetLong("star2Score");
		star3Score = (int)source.GetLong("star3Score");
		timeLimit = (int)source.GetLong("timeLimit");

		var winTargetObject = source.GetObject("winTarget");
		winTarget = winTargetObject != null ? WinTarget.DeserializeJson(winTargetObject) : new WinTarget();

		// Null when the file has no requirements object, because LevelRequirements.DeserializeJson
		// returns null for null.
		requirements = LevelRequirements.DeserializeJson(source.GetObject("requirements"));

		race = Utils.ParseEnum(source.GetString("race"), Race.None);

		gates = new List<Gate>();
		var gatesArray = source.GetArray("gates");
		if (gatesArray != null)
		{
			foreach (var arrayValue in gatesArray)
			{
				gates.Add(Gate.DeserializeJson(arrayValue.Obj));
			}
		}
		test = Test.DeserializeJson(source.GetObject("test"));
		shuffleStrategy = source.GetString("shuffleStrategy");
		// Straight is the fallback here, and SerializeJson omits Straight, so a round trip keeps
		// the same value.
		waterFlowRule = Utils.ParseEnum(source.GetString("waterFlowRule"), WaterFlowRule.Straight);
	}

	public JsonObject SerializeJson()
	{
		var json = new JsonObject();
		if (levelParameters != null)
		{
			json.Add("levelParameters", levelParameters.SerializeJson());
		}
		if (numberOfColumns != 0)
		{
			json.Add("numberOfColumns", numberOfColumns);
		}
		if (rows != null)
		{
			var rowsArray = new JSONArray();
			foreach (var value in rows)
			{
				if (value != null)
				{
					rowsArray.Add(value.SerializeJson());
				}
				else
				{
					// A null row is written as JSON null so later rows keep their index in the
					// array.
					rowsArray.Add(new JSONValue((JsonObject)null));
				}
			}
			json.Add("rows", rowsArray);
		}
		// Unlike rows, which are written even when empty, tutorial steps are written only when
		// there is at least one.
		if (tutorial != null && tutorial.Count > 0)
		{
			var tutorialArray = new JSONArray();
			foreach (var value in tutorial)
			{
				if (value != null)
				{
					tutorialArray.Add(value.SerializeJson());
				}
				else
				{
					tutorialArray.Add(new JSONValue((JsonObject)null));
				}
			}
			json.Add("tutorial", tutorialArray);
		}
		if (tutorialRandomSeed != 0)
		{
			json.Add("tutorialRandomSeed", tutorialRandomSeed);
		}
		if (freeBoosters != null && freeBoosters.Count > 0)
		{
			var freeBoostersArray = new JSONArray();
			foreach (var value in freeBoosters)
			{
				if (value != null)
				{
					freeBoostersArray.Add(value.SerializeJson());
				}
				else
				{
					freeBoostersArray.Add(new JSONValue((JsonObject)null));
				}
			}
			json.Add("freeBoosters", freeBoostersArray);
		}
		if (star1Score != 0)
		{
			json.Add("star1Score", star1Score);
		}
		if (star2Score != 0)
		{
			json.Add("star2Score", star2Score);
		}
		if (star3Score != 0)
		{
			json.Add("star3Score", star3Score);
		}
		if (timeLimit != 0)
		{
			json.Add("timeLimit", timeLimit);
		}
		if (winTarget != null)
		{
			json.Add("winTarget", winTarget.SerializeJson());
		}
		if (requirements != null)
		{
			json.Add("requirements", requirements.SerializeJson());
		}
		// Race is always written, even when it is None, unlike most fields here.
		json.Add("race", Utils.EncodeNonAsciiCharacters(race.ToString()));
		if (gates != null && gates.Count > 0)
		{
			var gatesArray = new JSONArray();
			foreach (var value in gates)
			{
				gatesArray.Add(value.SerializeJson());
			}
			json.Add("gates", gatesArray);
		}
		if (test != null)
		{
			json.Add("test", test.SerializeJson());
		}
		if (!string.IsNullOrEmpty(shuffleStrategy))
		{
			json.Add("shuffleStrategy", shuffleStrategy);
		}
		if (waterFlowRule != WaterFlowRule.Straight)
		{
			// Written as the plain enum name, without the EncodeNonAsciiCharacters step used for
			// the other enums.
			json.Add("waterFlowRule", waterFlowRule.ToString());
		}
		return json;
	}
}
