/*
 * Plays small levels built with Game.Level and checks the board after swaps: lines dying, falls
 * and refills, jelly spreading and dying, refused or undone swaps, shuffles, and sounds. Asserts
 * run after the seconds of frames that Game.Swap and the shuffle tests advance.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BoardTests
{
	[Fact]
	public void ALineDiesTheCandiesFallAndNewLinesResolve()
	{
		var logic = Game.LoadLevel(Game.Level("", "B G Y Y O", "B Y G G Y", "R R* G Y V", "B O R O R"));
		var green = logic.GetCell(1, 0).candy;

		// Row 2's G at column 2 swaps with the R below it, making R R R across row 2 with the
		// jelly at column 1. After the fall, column 0 holds B B B in rows 1–3, which is the second
		// line.
		Assert.True(Game.Swap(2, 2, 3, 2));

		Assert.Equal(1, logic.moves);
		Assert.Equal(2 * 3 * ScoresSetup.normalCandyKill + ScoresSetup.movingJellyKill, logic.score);
		Assert.Equal(0, logic.TotalNoOfMovingJellies);
		Assert.Equal(new[] {"lineBurn", "JellyDestoryed", "objectFall", "lineBurn", "objectFall"}, Game.Sounds());
		Assert.Same(green, logic.GetCell(1, 1).candy);
		// Row 0 and column 0 are dropped because both refills put new candies there; the rest is
		// the fallen board.
		Assert.Equal("G Y G Y/Y G Y V/O G O R", string.Join("/", Game.Board().Split('/').Skip(1).Select(row => row.Substring(2))));
		Assert.All(logic.cells, cell => Assert.Equal(cell.localPosition, cell.candy.transform.localPosition));
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void ASwapThatLinesUpNothingSwapsBackAndOnlyMovableNeighboursSwap()
	{
		var logic = Game.LoadLevel(Game.Level("", "B G Y Y O", "B Y G G Y", "R R* G Y V", "B O R O R"));
		var board = Game.Board();

		// Row 3's O and R trade places and line up nothing, so they swap back. The call returns
		// true, yet the board is unchanged and only one wrongMoveSound plays across all three
		// calls.
		Assert.True(Game.Swap(3, 3, 3, 4));
		Assert.False(Game.Swap(0, 0, 2, 0));
		Assert.False(Game.Swap(2, 1, 2, 0));

		Assert.Equal(board, Game.Board());
		Assert.Equal(0, logic.moves + logic.score);
		Assert.Equal(new[] {"wrongMoveSound"}, Game.Sounds());
		Assert.All(logic.cells, cell => Assert.Equal(cell.localPosition, cell.candy.transform.localPosition));
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void AfterAMoveAJellyMovesOntoItsNeighbourAndOneOutOfLivesDies()
	{
		var logic = Game.LoadLevel(Game.Level("", "R* . G G Y", "G Y B O G", "Y B O R V", "O G B . R*1"));
		var jelly = logic.GetCell(0, 0).movingJelly;
		Assert.Equal(2, logic.TotalNoOfMovingJellies);

		// The Y at row 0 column 4 and the G below it swap, making G G G in row 0 columns 2–4. The
		// jelly at column 0 then moves into row 1, and the jelly at column 4 row 3 is gone.
		Assert.True(Game.Swap(0, 4, 1, 4));

		Assert.Null(logic.GetCell(0, 0).movingJelly);
		Assert.Same(jelly, logic.GetCell(0, 1).movingJelly);
		Assert.Equal(logic.GetCell(0, 1).localPosition, jelly.transform.localPosition);
		Assert.Null(logic.GetCell(4, 3).movingJelly);
		Assert.Equal(1, logic.TotalNoOfMovingJellies);
		Assert.Equal(3 * ScoresSetup.normalCandyKill + ScoresSetup.movingJellyKill, logic.score);
		Assert.NotNull(GameObject.Find("jellyParticles(Clone)"));
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void ACagedCellKeepsItsCandyAndNoJellySpreadsIntoIt()
	{
		var logic = Game.LoadLevel(Game.Level("", "R* V# G V V", ". O Y O B", "G B O Y G"));

		// The caged V at row 0 column 1 can't be swapped; the second swap lines up O O O in row 1.
		Assert.False(Game.Swap(0, 1, 0, 2));
		Assert.True(Game.Swap(1, 2, 2, 2));

		Assert.Equal(1, logic.moves);
		Assert.NotNull(logic.GetCell(0, 0).movingJelly);
		Assert.Null(logic.GetCell(1, 0).movingJelly);
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void ABoardWithoutMovesShufflesIntoOneWithAMoveByEitherStrategy()
	{
		// Each row shifts the four colours by one, so every colour runs along a diagonal, and the
		// test expects a shuffle. The loop runs the default strategy and then the spiral one.
		foreach (var keys in new[] {"", "\"shuffleStrategy\":\"Spiral\","})
		{
			var logic = Game.LoadLevel(Game.Level(keys, "R G B Y", "G B Y R", "B Y R G", "Y R G B"));
			// A settled deal may have no move left and shuffle again (about 2.5 s each with the spiral).
			UnityHost.RunSeconds(10);

			Assert.True(logic.IsReady());
			Assert.Equal(2, logic.hint.Count);
			Assert.Contains("Shuffle", Game.Sounds());
			Assert.All(logic.cells, cell => Assert.Equal(cell.localPosition, cell.candy.transform.localPosition));
			Assert.Empty(UnityHost.errors);
		}
	}

	[Fact]
	public void TheShuffleBoosterShufflesOnItsButtonsTap()
	{
		var logic = Game.LoadLevel(Game.Level("", "B G Y Y O", "B Y G G Y", "R R G Y V", "B O R O R"));

		// The tap is delivered by SendMessage. The shuffle then runs over frames, so the board is
		// not ready until the 3 s have passed.
		BoosterPanel.GetBoosterButton(SpellKind.Shuffle).SendMessage("OnClick");
		Assert.NotNull(GameObject.Find("BoosterButton(Clone)"));
		Assert.False(logic.IsReady());
		UnityHost.RunSeconds(3);

		Assert.Equal("Shuffle", Game.Sounds()[0]);
		Assert.True(logic.IsReady());
		Assert.All(logic.cells, cell => Assert.Equal(cell.localPosition, cell.candy.transform.localPosition));
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void SoundsPickTheirClips()
	{
		Game.LoadLevel(Game.Level("", "R G R R"));
		var sounds = Object.FindObjectOfType<SoundFxManager>();
		var candySounds = Object.FindObjectOfType<SoundCandyManager>();
		Assert.Same(sounds, The.soundManager);
		sounds.lineBurn.Add(AudioClip.Create("lineBurn2", 1, 1, 44100, false));
		candySounds.candySounds.Add(new CandySoundMap {colorKind = ColorKind.Red1,
			uiSoundSettingKill = new SoundSettings {clips = new[] {AudioClip.Create("redKill", 1, 1, 44100, false)}}});

		sounds.PlayLineBurn(0);
		// Index 5 is past the two clips yet still gives the added one. A colour with no sound map
		// plays nothing and returns false.
		sounds.PlayLineBurn(5);
		Assert.True(candySounds.PlayOnKill(ItemKind.Normal, ColorKind.Red1));
		Assert.False(candySounds.PlayOnKill(ItemKind.Normal, ColorKind.Green0));

		Assert.Equal(new[] {"lineBurn", "lineBurn2", "redKill"}, Game.Sounds());
	}
}
