using System;
using System.Collections.Generic;
using Boomlagoon.JSON;

[Serializable]
public class TutorialStep
{
	public TutorialKind tutorialKind;
	public SpellKind spellTutorial = SpellKind.None;
	public string text;
	public List<Coords> cells = new List<Coords>();

	public static TutorialStep DeserializeJson(JsonObject source)
	{
		// A null source yields a null step, not an empty one.
		if (source == null)
		{
			return null;
		}

		var result = new TutorialStep();
		// A missing or unknown name keeps the field's default, Move, the enum's first value.
		result.tutorialKind = Utils.ParseEnum(source.GetString("tutorialKind"), result.tutorialKind);
		result.spellTutorial = Utils.ParseEnum(source.GetString("spellTutorial"), SpellKind.None);
		result.text = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("text"));
		var cellsArray = source.GetArray("cells");
		if (cellsArray != null)
		{
			foreach (var arrayValue in cellsArray)
			{
				// Each array entry is read as an object and added as Coords.DeserializeJson
				// returns it.
				result.cells.Add(Coords.DeserializeJson(arrayValue.Obj));
			}
		}
		return result;
	}

	public JsonObject SerializeJson()
	{
		var json = new JsonObject();
		// Enum names here are plain ASCII, so the encoding leaves them unchanged.
		json.Add("tutorialKind", Utils.EncodeNonAsciiCharacters(tutorialKind.ToString()));
		json.Add("spellTutorial", Utils.EncodeNonAsciiCharacters(spellTutorial.ToString()));
		json.Add("text", Utils.EncodeNonAsciiCharacters(text));
		var cellsArray = new JSONArray();
		foreach (var value in cells)
		{
			cellsArray.Add(value.SerializeJson());
		}
		// cells is always written, as an empty array when the list is empty, so reading back gives
		// an empty list.
		json.Add("cells", cellsArray);
		return json;
	}

	// The step's cells (x the column, y the row) are the ones it shows and lets move.
	public bool CanMoveCell(int row, int column)
	{
		return cells.Exists(cell => cell.x == column && cell.y == row);
	}

	public bool IsCellVisible(int row, int column)
	{
		return CanMoveCell(row, column);
	}
}
