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
		try
		{
			var sourceString = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("tutorialKind"));
			if(sourceString != string.Empty)
			{
				result.tutorialKind = (TutorialKind)Enum.Parse(typeof(TutorialKind), sourceString);
			}
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("Enum parse error " + ex);
		}
		result.spellTutorial = SpellKind.None;
		try
		{
			var sourceString = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("spellTutorial"));
			if(sourceString != string.Empty)
			{
				result.spellTutorial = (SpellKind)Enum.Parse(typeof(SpellKind), sourceString);
			}
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("Enum parse error " + ex);
		}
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
