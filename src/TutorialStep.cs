using System;
using Boomlagoon.JSON;

[Serializable]
public class TutorialStep
{
	public TutorialKind tutorialKind;
	public SpellKind spellTutorial = SpellKind.None;

	public static TutorialStep DeserializeJson(JsonObject source)
	{
		if (source == null)
		{
			return null;
		}

		var result = new TutorialStep();
		result.tutorialKind = Utils.ParseEnum(source.GetString("tutorialKind"), result.tutorialKind);
		result.spellTutorial = Utils.ParseEnum(source.GetString("spellTutorial"), SpellKind.None);
		return result;
	}

	public JsonObject SerializeJson()
	{
		var json = new JsonObject();
		json.Add("tutorialKind", Utils.EncodeNonAsciiCharacters(tutorialKind.ToString()));
		json.Add("spellTutorial", Utils.EncodeNonAsciiCharacters(spellTutorial.ToString()));
		return json;
	}

	// Which cells a step opens comes with the tutorial (issue 5).
	public bool CanMoveCell(int row, int column)
	{
		return false;
	}

	public bool IsCellVisible(int row, int column)
	{
		return false;
	}
}
