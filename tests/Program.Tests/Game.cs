using System.Linq;
using UnityEngine;

// Boots the game as the example does and plays levels written as rows of words: a word a cell, its first letter the candy's
// colour (G R Y V O B, '?' any), then '*' a moving jelly (lives after that), '~' a water source, '|' a wall on its right,
// '_' a wall below it, '#' a cage; '.' no cell.
public static class Game
{
	/// <summary>
	/// Resets the host first, so each test starts from a fresh scene.
	/// </summary>
	public static void Boot()
	{
		UnityHost.Reset();
		new GameObject("GlobalSetup").AddComponent<GlobalSetup>();
	}

	// The popup of that type, made from its prefab once.
	public static T Popup<T>() where T : IngamePopup
	{
		return (T) PrefabLibrary.GetPreloadedPopup(typeof(T));
	}

	// A tap on the button, as NGUI delivers it.
	public static void Tap(UIButton button)
	{
		EventDelegate.Execute(button.onClick);
	}

	public static GameLogic LoadLevel(string json)
	{
		Boot();
		The.scenesLogic.LoadLevel(The.setup.DeserializeLevelConfig(json, new GameObject("Level")));
		// One frame lets the level start before the test reads the logic.
		UnityHost.Frame();
		return The.gameLogic;
	}

	/// <summary>
	/// keys are spliced in ahead of "rows" as they stand, so a non-empty set must end in a comma,
	/// as in "\"shuffleStrategy\":\"Spiral\",".
	/// </summary>
	public static string Level(string keys, params string[] rows)
	{
		return "{" + keys + "\"rows\":[" + string.Join(",", rows.Select(row => "{\"cells\":[" + string.Join(",", row.Split(' ').Select(CellJson)) + "]}")) + "]}";
	}

	static string CellJson(string word)
	{
		if (word == ".")
			return "{}";
		// 'G' gives 1 and 'B' 6; '?' or any letter not listed gives 0 and an empty startColor.
		var color = "GRYVOB".IndexOf(word[0]) + 1;
		// Takes every digit in the word, so "R*12" gives 12 lives; no digit gives 0.
		var lives = new string(word.Where(char.IsDigit).ToArray());
		return "{\"isAvalable\":true,\"startColor\":\"" + (color > 0 ? ((ColorKind) color).ToString() : "") + "\""
			+ (word.Contains('*') ? ",\"cellKind\":\"MovingJelly\",\"lives\":" + (lives == "" ? "0" : lives) : "")
			+ (word.Contains('~') ? ",\"startItem\":\"WaterSource\"" : "") + (word.Contains('|') ? ",\"wall\":true" : "")
			+ (word.Contains('_') ? ",\"wallHorizontal\":true" : "") + (word.Contains('#') ? ",\"cage\":true" : "") + "}";
	}

	public static bool Swap(int row1, int column1, int row2, int column2)
	{
		// GetCell takes the column first, so the arguments are reordered here.
		var taken = The.gameLogic.Swap(The.gameLogic.GetCell(column1, row1), The.gameLogic.GetCell(column2, row2));
		// Three seconds let the swap, its falls and any cascade settle.
		UnityHost.RunSeconds(3);
		return taken;
	}

	public static string Board()
	{
		var logic = The.gameLogic;
		// Each cell shows the first letter of its candy's colour name, '.' where there is no cell.
		return string.Join("/", Enumerable.Range(0, logic.maxVisibleRow + 1).Select(row => string.Join(" ", Enumerable.Range(0, The.level.numberOfColumns)
			.Select(column => logic.GetCell(column, row)).Select(cell => cell == null ? "." : cell.candy.GetColor().ToString().Substring(0, 1)))));
	}

	public static string[] Sounds()
	{
		// Every clip played through SoundUtils since boot, in order.
		return GameObject.Find("SoundUtils").GetComponent<AudioSource>().played.Select(played => played.clip.name).ToArray();
	}
}
