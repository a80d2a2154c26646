// The example does Unity's part only: it makes the first scene's object with the game's start (GlobalSetup),
// runs frames and prints what the game shows. Given a level file and swaps (row,col:row,col), it loads the level,
// passes each swap as the player's input, runs frames and prints the board, score and moves (and the water and the tutorial).
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Example
{
	public static int Main(string[] args)
	{
		UnityHost.Reset();
		var scene = new GameObject("GlobalSetup");
		scene.AddComponent<GlobalSetup>();
		UnityHost.RunFrames(10);

		Console.WriteLine("Started: " + The.config.bundleID + " for partner " + The.partnerSetup.partner);
		Console.WriteLine("Scene: " + The.scenesLogic.currentScene);
		if (args.Length == 0)
			return 0;

		The.scenesLogic.LoadLevel(The.setup.DeserializeLevelConfig(File.ReadAllText(args[0]), new GameObject("Level")));
		UnityHost.RunSeconds(4);
		PrintBoard("Start");
		foreach (var swap in args.Skip(1))
		{
			var ends = swap.Split(':').Select(end => end.Split(',').Select(int.Parse).ToArray()).ToArray();
			var taken = The.gameLogic.Swap(The.gameLogic.GetCell(ends[0][1], ends[0][0]), The.gameLogic.GetCell(ends[1][1], ends[1][0]));
			UnityHost.RunSeconds(4);
			PrintBoard("Swap " + swap + (taken ? "" : " (refused)"));
		}
		return 0;
	}

	// A letter a candy colour (lower case on a flooded cell), '*' after it for a moving jelly; '.' an empty cell, blank where
	// the board has no cell. While the tutorial shows a step: its text and the cells it lets move.
	static void PrintBoard(string title)
	{
		var logic = The.gameLogic;
		Console.WriteLine(title + ": score " + logic.score + ", moves " + logic.moves + (logic.water != null ? ", flooded cells " + logic.floodedCells : ""));
		var screen = Object.FindObjectOfType<TutorialScreen>();
		if (screen != null)
			Console.WriteLine("  Tutorial: " + screen.text.text + "; movable: " + string.Join(" ", logic.cells.Where(logic.tutorial.CanMoveCell).Select(cell => cell.row + "," + cell.column)));
		for (var row = 0; row < The.level.rows.Count; row++)
		{
			var line = "";
			for (var column = 0; column < The.level.numberOfColumns; column++)
			{
				var cell = logic.GetCell(column, row);
				var letter = cell == null ? " " : cell.candy == null ? "." : cell.candy.GetColor().ToString().Substring(0, 1);
				line += (logic.water != null && logic.water.IsFlooded(column, row) ? letter.ToLower() : letter) + (cell != null && cell.movingJelly != null ? "*" : " ");
			}
			Console.WriteLine("  " + line);
		}
	}
}
