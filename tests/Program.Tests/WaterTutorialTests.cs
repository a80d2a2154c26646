/*
 * Loads small boards through Game.Level, advances time with UnityHost, and checks how water floods
 * and how tutorial steps limit moves. Game.Level takes a JSON fragment (empty, or ending in a
 * comma) followed by one string per board row. Step builds the JSON for one tutorial step. Most
 * tests end by checking that UnityHost recorded no errors.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WaterTutorialTests
{
	[Fact]
	public void WaterFloodsFromItsSourceButNotBehindAWall()
	{
		var logic = Game.LoadLevel(Game.Level("", "?~ ? ?| ? ?", "? ? ?| ? .", "? ? ?| ? ?"));
		UnityHost.RunFrames(5);
		var sound = logic.water.GetComponent<AudioSource>();
		Assert.True(sound.isPlaying);
		UnityHost.RunSeconds(3);

		// With three rows, flooding only columns 0 to 2 gives the nine cells asserted next.
		Assert.All(logic.cells, cell => Assert.Equal(cell.column < 3, logic.water.IsFlooded(cell.column, cell.row)));
		Assert.Equal(9, logic.floodedCells);
		var texture = (Texture2D) GameObject.Find("planePrefab(Clone)").GetComponent<MeshRenderer>().material.mainTexture;
		// The two samples are one 6-pixel step apart on x: the first must be opaque and the second
		// fully transparent.
		Assert.Equal(1f, texture.GetPixel(6 * 3 + 2, 6 * 3 + 2).a);
		Assert.Equal(0f, texture.GetPixel(6 * 4 + 2, 6 * 3 + 2).a);
		Assert.Equal("waterStartToFlow", sound.played.Single().clip.name);
		Assert.False(sound.isPlaying);
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void WaterFromAGateKeepsAboveAHorizontalWall()
	{
		var logic = Game.LoadLevel(Game.Level("\"gates\":[{\"coord\":2,\"side\":\"Up\"}],", "?_ ?_ ?_", "? ? ?", "? ? ?"));
		UnityHost.RunSeconds(3);

		Assert.Equal(3, logic.floodedCells);
		Assert.All(logic.cells, cell => Assert.Equal(cell.row == 0, logic.water.IsFlooded(cell.column, cell.row)));
	}

	/// <summary>
	/// Each cell in cells is "a,b" and becomes x:b, y:a, so "0,1" gives {"x":1,"y":0}.
	/// </summary>
	static string Step(string kind, string text, string cells)
	{
		return "{\"tutorialKind\":\"" + kind + "\",\"spellTutorial\":\"Shuffle\",\"text\":\"" + text + "\",\"cells\":["
			+ string.Join(",", cells.Split(' ').Select(cell => "{\"x\":" + cell.Split(',')[1] + ",\"y\":" + cell.Split(',')[0] + "}")) + "]}";
	}

	[Fact]
	public void TheTutorialLetsOnlyItsStepsCellsMoveAndFreesAllAfterTheLast()
	{
		var logic = Game.LoadLevel(Game.Level("\"tutorial\":[" + Step("Move", "Swap the red down", "0,1 1,1") + ","
			+ Step("Move", "Line up yellows", "2,1 3,1") + "],", "R G R B", "G R V Y", "B Y B O", "Y O Y V"));
		UnityHost.RunSeconds(1);
		var screen = Object.FindObjectOfType<TutorialScreen>();
		Assert.Equal("Swap the red down", screen.text.text);
		// The hint holds the cells from the first step's pairs, in the order the step lists them.
		Assert.Equal(new[] {logic.GetCell(1, 0), logic.GetCell(1, 1)}, logic.hint.Select(candy => candy.Cell));
		Assert.NotNull(GameObject.Find("tutorialFinger(Clone)"));

		// Swap takes coordinates in the same order as the Step strings, so the second step's pair
		// is refused while the first step is active.
		Assert.False(Game.Swap(2, 1, 3, 1));
		Assert.True(Game.Swap(0, 1, 1, 1));
		Assert.Equal("Line up yellows", screen.text.text);
		// Once the first step is done, its cells are locked again.
		Assert.False(logic.GetCell(1, 0).CanMove());
		Assert.True(Game.Swap(2, 1, 3, 1));

		Assert.Equal(2, logic.moves);
		Assert.False(screen.gameObject.activeSelf);
		Assert.All(logic.cells, cell => Assert.True(cell.CanMove()));
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void ABoosterStepHighlightsItsBoosterAndMovesOnWhenItIsCast()
	{
		var logic = Game.LoadLevel(Game.Level("\"tutorial\":[" + Step("BoosterTutorial", "Shuffle!", "0,0") + ","
			+ Step("Move", "Now swap", "0,0 0,1") + "],", "R G R R", "G B V Y"));
		var shuffle = BoosterPanel.GetBoosterButton(SpellKind.Shuffle);
		var other = BoosterPanel.GetBoosterButton(SpellKind.None);
		// Only the booster named by the active step is usable.
		Assert.True(shuffle.highlighted);
		Assert.False(other.enabled);

		shuffle.SendMessage("OnClick");
		UnityHost.RunSeconds(3);

		Assert.Equal("Now swap", Object.FindObjectOfType<TutorialScreen>().text.text);
		Assert.True(other.enabled);
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void ALastBoosterStepFreesTheBoardBeforeTheBoosterShuffles()
	{
		var logic = Game.LoadLevel(Game.Level("\"tutorial\":[" + Step("BoosterTutorial", "Shuffle!", "0,0") + "],",
			"R G R B", "G R V Y", "B Y B O", "Y O Y V"));
		// Keeps the candies of every cell except the first so they can be compared after the
		// shuffle.
		var candies = logic.cells.Skip(1).Select(cell => cell.candy).ToList();

		BoosterPanel.GetBoosterButton(SpellKind.Shuffle).SendMessage("OnClick");
		UnityHost.RunSeconds(3);

		Assert.False(logic.tutorial.IsActive());
		Assert.Equal(2, logic.hint.Count);
		// A changed arrangement shows the shuffle ran on a board that was no longer locked by the
		// tutorial.
		Assert.NotEqual(candies, logic.cells.Skip(1).Select(cell => cell.candy));
		Assert.Empty(UnityHost.errors);
	}
}
