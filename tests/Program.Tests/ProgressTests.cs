/*
 * Covers campaign progress: saving and reloading at the next start, star thresholds, level
 * indexing across campaigns, level requirements, the popup a tapped level opens, key buying and
 * the StarsWidget. The helpers write straight into Progress: Play makes a completed record with a
 * score, and Tap goes through TryShowDifficultySelectorPopup. Opened finds a popup and closes it,
 * so several checks in a row do not leave popups stacked. Results are read back through
 * ProgressLogic and Wealth, and the values rely on the shipped first campaign, where level 1 needs
 * 3 keys, level 3 is a bonus level and the star scores are 100, 200 and 300.
 */
using Assets.__Scripts.GuiScripts.Popups;
using CommonLogic;
using UnityEngine;
using Xunit;

public class ProgressTests
{
	static LevelConfigAbstract Level(Campaign campaign, int index)
	{
		return The.campaigns.GetLevelByIndex(campaign, index, false);
	}

	static void Play(Campaign campaign, int index, int scores)
	{
		// Passing true gives a record even for a level that was never played, so tests can set up
		// progress without playing.
		var record = ((Progress)The.progress).GetLevel(campaign, index, true);
		record.scores = scores;
		record.completed = true;
	}

	// The popup of that type that is open, closed again; null when none is open.
	static T Opened<T>() where T : IngamePopup
	{
		T popup = Object.FindObjectOfType<T>();
		if (popup != null)
		{
			popup.Close();
		}
		return popup;
	}

	static void Tap(Campaign campaign, int index)
	{
		GuiBase.TryShowDifficultySelectorPopup(new CampaignLevelIndex(campaign, index));
	}

	[Fact]
	public void ProgressIsSavedAsSetupsJsonAndReadBackAtTheNextStart()
	{
		Game.Boot();
		Play(Campaign.FirstCampaign, 0, 250);
		((Progress)The.progress).unlockedCampaigns.Add(Campaign.SecondCampaign);
		ProgressLogic.AddKeys(2, Campaign.FirstCampaign, 1);
		Wealth.Add(WealthType.RUBIES, 30, TransactionType.LifeGift);

		// Adding a new GlobalSetup component acts as the next start, and the asserts read the
		// saved values back.
		new GameObject("GlobalSetup").AddComponent<GlobalSetup>();

		Assert.Equal(250, ProgressLogic.GetLevelScores(Campaign.FirstCampaign, 0));
		Assert.True(ProgressLogic.IsLevelCompleted(Level(Campaign.FirstCampaign, 0)));
		// 250 points on level 0 gives 2 stars; the 2 keys added to level 1, which needs 3, leave 1
		// remaining.
		Assert.Equal(2, ProgressLogic.GetTotalStars());
		Assert.Equal(2, ProgressLogic.GetKeys(Campaign.FirstCampaign, 1));
		Assert.Equal(1, ProgressLogic.GetRemainingKeys(Campaign.FirstCampaign, 1));
		Assert.True(ProgressLogic.IsCampaignUnlocked(Campaign.SecondCampaign));
		Assert.False(ProgressLogic.IsCampaignUnlocked(Campaign.ThirdCampaign));
		Assert.Equal(30, Wealth.Get(WealthType.RUBIES));
		Assert.Equal(Wealth.MaxLives, Wealth.Get(WealthType.LIVES));
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void StarsFollowTheLevelsStarScores()
	{
		Game.Boot();
		var level = Level(Campaign.FirstCampaign, 0);

		// Thresholds traced at their edges: 99 gives 0, 100 gives 1, 299 still 2, 300 gives 3.
		Assert.Equal(0, ProgressLogic.GetStars(level, 99));
		Assert.Equal(1, ProgressLogic.GetStars(level, 100));
		Assert.Equal(2, ProgressLogic.GetStars(level, 299));
		Assert.Equal(3, ProgressLogic.GetStars(level, 300));
	}

	[Fact]
	public void CampaignLevelsShipAndAnIndexPastACampaignsEndGoesOnInTheNext()
	{
		Game.Boot();

		Assert.Equal(3, Level(Campaign.FirstCampaign, 1).GetRequirements().GetKeys());
		Assert.Equal(LevelType.BonusLevel, Level(Campaign.FirstCampaign, 3).levelParameters.levelType);
		// Index 4 lies past the first campaign's end and becomes level 0 of the second, while
		// index 5 gives null.
		var index = CampaignLevelIndex.ConstructCorrectLevelIndex(Campaign.FirstCampaign, 4);
		Assert.Equal(Campaign.SecondCampaign, index.campaign);
		Assert.Equal(0, index.levelIndex);
		Assert.Null(CampaignLevelIndex.ConstructCorrectLevelIndex(Campaign.FirstCampaign, 5));
	}

	[Fact]
	public void TappingALevelOpensThePopupOfItsState()
	{
		Game.Boot();

		// Level 0 opens the difficulty selector, while level 1 opens nothing while level 0 is
		// incomplete.
		Tap(Campaign.FirstCampaign, 0);
		Assert.NotNull(Opened<DifficultySelectorPopup>());
		Tap(Campaign.FirstCampaign, 1);
		Assert.Null(Opened<IngamePopup>());
		// An unreachable bonus level opens PopupBonusUnavailable; once levels 0 to 2 are completed
		// it opens PopupBonusStart.
		Tap(Campaign.FirstCampaign, 3);
		Assert.NotNull(Opened<PopupBonusUnavailable>());
		// With level 0 completed, the key-locked level 1 opens the unlock popup.
		Play(Campaign.FirstCampaign, 0, 100);
		Tap(Campaign.FirstCampaign, 1);
		Assert.NotNull(Opened<LevelUnlockPopup>());
		Play(Campaign.FirstCampaign, 1, 100);
		Play(Campaign.FirstCampaign, 2, 100);
		Tap(Campaign.FirstCampaign, 3);
		Assert.NotNull(Opened<PopupBonusStart>());
		Tap(Campaign.SecondCampaign, 0);
		Assert.NotNull(Opened<CampaignUnlockPopup>());
		// Index 5 of the first campaign, which has no level, opens the campaign selection screen.
		Tap(Campaign.FirstCampaign, 5);
		Assert.NotNull(Opened<CampaignSelectionScreen>());
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void TheDifficultySelectorStartsItsLevel()
	{
		Game.Boot();
		Tap(Campaign.FirstCampaign, 0);

		Game.Tap(Object.FindObjectOfType<DifficultySelectorPopup>().PlayButton);

		Assert.Null(Object.FindObjectOfType<IngamePopup>());
		Assert.Equal(ScenesLogic.GameScene, The.scenesLogic.currentScene);
		Assert.Same(Level(Campaign.FirstCampaign, 0), The.levelAbstract);
	}

	[Fact]
	public void RequirementsAnswerForKeysStarsAndTheirOrAndAnd()
	{
		Game.Boot();
		var level = Level(Campaign.FirstCampaign, 1);
		// The plain requirements are combined by Or and And; after Play(0, 200) gives 2 stars, the
		// stars part fits but the keys part does not until 2 keys are added.
		var keys = new LevelRequirements { type = LevelRequirementType.Keys, amount = 2 };
		var stars = new LevelRequirements { type = LevelRequirementType.Stars, amount = 2 };
		var or = new LevelRequirements { type = LevelRequirementType.Or, requirements = { keys, stars } };
		var and = new LevelRequirements { type = LevelRequirementType.And, requirements = { keys, stars } };
		Play(Campaign.FirstCampaign, 0, 200);

		Assert.True(or.IsKeys() && or.IsStars());
		Assert.Equal(2, and.GetKeys());
		Assert.Equal(2, and.GetStars());
		Assert.True(stars.FitsStars());
		Assert.False(keys.FitsKeys(Campaign.FirstCampaign, 1));
		Assert.True(or.Fits(level));
		Assert.False(and.Fits(level));
		Assert.False(new LevelRequirements { type = LevelRequirementType.Vip }.Fits(level));
		ProgressLogic.AddKeys(2, Campaign.FirstCampaign, 1);
		Assert.True(and.Fits(level));
	}

	// The keys button in the popup of the keys-locked level, with that many rubies in the wallet.
	static LevelRequirementsButtonKeys KeysButton(int rubies)
	{
		// Boots on each call, so every test that uses this helper starts from a fresh game.
		Game.Boot();
		Play(Campaign.FirstCampaign, 0, 100);
		Wealth.Add(WealthType.RUBIES, rubies, TransactionType.LifeGift);
		Tap(Campaign.FirstCampaign, 1);
		return Object.FindObjectOfType<LevelRequirementsButtonKeys>();
	}

	[Fact]
	public void BuyingKeysWithEnoughRubiesUnlocksTheLevel()
	{
		// 12 rubies against the price of 10 leaves 2 after buying, and the level becomes unlocked
		// with 3 keys.
		var button = KeysButton(12);
		Assert.Equal("Keys: 0/3", button.keyAmount.text);
		Assert.Equal("10", button.PriceButton.text);
		// Level 1 has only a keys requirement, so no stars button is built.
		Assert.Null(Object.FindObjectOfType<LevelRequirementsButtonStars>());

		Game.Tap(button.BuyKeysButton);

		Assert.Equal(2, Wealth.Get(WealthType.RUBIES));
		Assert.Equal(3, ProgressLogic.GetKeys(Campaign.FirstCampaign, 1));
		Assert.Equal(UnlockState.Unlocked, ProgressLogic.GetLevelUnlockState(Level(Campaign.FirstCampaign, 1)));
		Assert.Null(Opened<LevelUnlockPopup>());
		Assert.NotNull(Opened<DifficultySelectorPopup>());
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void BuyingKeysWithTooFewRubiesOpensTheShopAndAskingOpensAskMassKeys()
	{
		// 9 rubies is below the price of 10: buying opens the shop focused on rubies and spends
		// nothing, asking opens AskMassKeys, and the unlock popup stays open.
		var button = KeysButton(9);

		Game.Tap(button.BuyKeysButton);
		Game.Tap(button.AskKeysButton);

		Assert.Equal(9, Wealth.Get(WealthType.RUBIES));
		Assert.Equal(0, ProgressLogic.GetKeys(Campaign.FirstCampaign, 1));
		Assert.Equal(ShopFocusType.Ruby, Opened<ShopPopup>().focus);
		Assert.NotNull(Opened<AskMassKeysPopup>());
		Assert.NotNull(Opened<LevelUnlockPopup>());
	}

	[Fact]
	public void StarsButtonLoadsTheFirstIncompleteLevelOrShowsTheUnlockButton()
	{
		Game.Boot();
		// 150 and 100 points give 1 star each, 2 of the 3 that level 2 needs; its keys are added,
		// so only the stars panel shows.
		Play(Campaign.FirstCampaign, 0, 150);
		Play(Campaign.FirstCampaign, 1, 100);
		ProgressLogic.AddKeys(3, Campaign.FirstCampaign, 1);
		Tap(Campaign.FirstCampaign, 2);
		var button = Object.FindObjectOfType<LevelRequirementsButtonStars>();
		Assert.Equal("Stars: 2/3", button.starPanelName.text);
		Assert.Equal("Collect 3 stars to unlock this level", button.starPanelDescr.text);
		Assert.False(button.UnlockButton.gameObject.activeSelf);
		Assert.Null(Object.FindObjectOfType<LevelRequirementsButtonKeys>());

		// The stars button starts level 0 in the game scene.
		Game.Tap(button.StarsButton);
		Assert.Equal(ScenesLogic.GameScene, The.scenesLogic.currentScene);
		Assert.Same(Level(Campaign.FirstCampaign, 0), The.levelAbstract);

		// Rescoring level 1 at 300 raises the total to 4 of 3, so the panel reads done, the stars
		// button hides and the unlock button runs the unlock action and closes the popup.
		Play(Campaign.FirstCampaign, 1, 300);
		bool unlocked = false;
		LevelUnlockPopup.ShowPopup(Level(Campaign.FirstCampaign, 2), () => unlocked = true, null);
		Assert.Equal("Stars: 4/3. Done!", button.starPanelName.text);
		Assert.False(button.StarsButton.gameObject.activeSelf);
		Game.Tap(button.UnlockButton);
		Assert.True(unlocked);
		Assert.Null(Object.FindObjectOfType<LevelUnlockPopup>());
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void StarsWidgetShowsTheBestScoresStars()
	{
		Game.Boot();
		Play(Campaign.FirstCampaign, 0, 250);
		var level = (LevelConfig)Level(Campaign.FirstCampaign, 0);
		var widget = Widget();

		// With a best of 250, stars 1 and 2 are white and star 3 is not, and the target label
		// names the 100 points of star 1.
		widget.SetLevelConfig(level, 120);

		Assert.Equal("120", widget.scoreLabel.text);
		Assert.Equal("Best: 250", widget.scoreBestLabel.text);
		Assert.Equal("Score 100 points to win the level", widget.nextTargetLabel.text);
		Assert.Equal("300", widget.star3label.text);
		Assert.Equal("star-map-2", widget.starIcon.spriteName);
		Assert.Equal(new[] { Color.white, Color.white }, new[] { widget.star1.color, widget.star2.color });
		Assert.NotEqual(Color.white, widget.star3.color);

		// In time-score mode the labels show times: the 90 s limit shows as "1:30".
		level.timeLimit = 90;
		widget.timeScore = true;
		widget.SetLevelConfig(level, 15);
		Assert.Equal("1:15", widget.scoreLabel.text);
		Assert.Equal("1:30", widget.star1label.text);
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void StarsWidgetInAGameShowsTheLevelsSavedBest()
	{
		Game.Boot();
		Play(Campaign.FirstCampaign, 0, 250);
		var level = (LevelConfig)Level(Campaign.FirstCampaign, 0);
		// Loading the level and running a frame puts the widget in a game, where it still shows
		// the saved best.
		The.scenesLogic.LoadLevel(level);
		UnityHost.Frame();
		var widget = Widget();

		widget.SetLevelConfig(level, 120);

		Assert.Equal("Best: 250", widget.scoreBestLabel.text);
		Assert.Equal(Color.white, widget.star2.color);
		Assert.NotEqual(Color.white, widget.star3.color);
	}

	[Fact]
	public void StarsWidgetAnimatesTheNewStars()
	{
		Game.Boot();
		// GuiSettings is created before the animation runs.
		PlainPrefab.Create(typeof(GuiSettings), null);
		var widget = Widget();
		// The third argument starts the widget unlit, so stars light only during StartAnimation.
		widget.SetLevelConfig(Level(Campaign.FirstCampaign, 0), 250, true);
		Assert.NotEqual(Color.white, widget.star1.color);

		widget.StartAnimation();
		UnityHost.RunSeconds(2);

		Assert.Equal("250", widget.scoreLabel.text);
		Assert.Equal(new[] { Color.white, Color.white }, new[] { widget.star1.color, widget.star2.color });
		Assert.NotEqual(Color.white, widget.star3.color);
		// After the 2 s animation a score of 250 has lit two stars; star 2 gains one child and
		// star 3 none.
		Assert.Equal(1, widget.star2.transform.childCount);
		Assert.Equal(0, widget.star3.transform.childCount);
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void StarsWidgetTestAnimationRunsOnARandomGameOfTheDevLevel()
	{
		Game.Boot();
		var widget = Widget();

		// The test animation loads level 0 of the first campaign, and the score label ends on that
		// game's score.
		widget.StartTestAnimation();
		widget.StartAnimation();
		UnityHost.RunSeconds(2);

		Assert.Same(Level(Campaign.FirstCampaign, 0), The.levelAbstract);
		Assert.Equal(((int)The.gameLogicAbstract.score).ToString(), widget.scoreLabel.text);
		Assert.Empty(UnityHost.errors);
	}

	static StarsWidget Widget()
	{
		return (StarsWidget)PlainPrefab.Create(typeof(StarsWidget), null);
	}
}
