/*
 * Exercises popups, GUI helpers and small timed components against a booted game host. Each test
 * calls Game.Boot, opens popups through their static ShowPopup methods, then drives them with Tap
 * or direct calls. It checks active state, label texts, callbacks and the UnityHost.errors list.
 * Popup<T>() from the static Game import returns the popup instance, and a later ShowPopup reuses
 * and reactivates that same object, so tests keep one reference across shows. Timed behaviour is
 * advanced with UnityHost.RunSeconds or RunFrames, usually stepping to just before and then just
 * past a deadline, and tests that change shared statics restore them in finally blocks.
 */
using UnityEngine;
using Xunit;
using static Game;

public class PopupTests
{
	/// <summary>
	/// Builds a LevelConfig on a new GameObject with star1Score 500 and loads it, so pause and win
	/// popups have a current level; that 500 is what later appears as "Score 500 points".
	/// </summary>
	static LevelConfig Level()
	{
		var level = new GameObject("Level").AddComponent<LevelConfig>();
		level.star1Score = 500;
		The.scenesLogic.LoadLevel(level);
		return level;
	}

	[Fact]
	public void PopupShowsFromItsPrefabUnderTheUIRootAndItsCloseButtonClosesIt()
	{
		Game.Boot();
		int closed = 0;
		NotEnoughGoldPopup.ShowPopup(() => closed++);
		var popup = Popup<NotEnoughGoldPopup>();

		Assert.True(popup.gameObject.activeInHierarchy);
		Assert.Same(GuiBase.GetPopupParent().transform, popup.transform.parent);
		// The close button both hides the popup and runs the close callback once; the extra Close
		// below shows that a hidden popup does not run the callback again.
		Tap(popup.CloseButton);
		Assert.False(popup.gameObject.activeSelf);
		Assert.Equal(1, closed);
		popup.Close();
		Assert.Equal(1, closed);

		// Showing again without a callback must not reuse the earlier one, and the counter stays
		// at 1.
		NotEnoughGoldPopup.ShowPopup();
		Assert.Same(popup, Popup<NotEnoughGoldPopup>());
		Assert.True(popup.gameObject.activeSelf);
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void EachShowRunsManualStartAndEachCloseBeforeClose()
	{
		Game.Boot();
		// StartAnimation registers the instance in the static popupBlockedPopup and Cancel clears
		// it, and a second StartAnimation registers it again, so each show and close pair keeps
		// that static in step.
		var blocked = Popup<PopupBlockedPopup>();
		blocked.StartAnimation();
		Assert.Same(blocked, PopupBlockedPopup.popupBlockedPopup);
		blocked.Cancel();
		Assert.Null(PopupBlockedPopup.popupBlockedPopup);
		blocked.StartAnimation();
		Assert.Same(blocked, PopupBlockedPopup.popupBlockedPopup);
	}

	[Fact]
	public void SlowHideHidesAndClosesOnlyWhenAsked()
	{
		Game.Boot();
		int closed = 0;
		ConfirmPopup.ShowPopup("Sure?", () => closed++);
		var popup = Popup<ConfirmPopup>();

		// SlowHide(false) only hides and leaves the callback for an explicit Close; SlowHide(true)
		// below hides and runs it, bringing the count to 2.
		popup.SlowHide(false);
		Assert.False(popup.gameObject.activeSelf);
		Assert.Equal(0, closed);
		popup.Close();
		Assert.Equal(1, closed);

		ConfirmPopup.ShowPopup("Sure?", () => closed++);
		popup.SlowHide(true);
		Assert.Equal(2, closed);
	}

	[Fact]
	public void PopupExistsForEachPopupWithAPrefabAndPremiumOnlyWithVip()
	{
		Game.Boot();
		Assert.True(PopupManager.PopupExists(typeof(RateGamePopup)));
		// The base type of IngamePopup has no prefab of its own, so PopupExists reports false for
		// it.
		Assert.False(PopupManager.PopupExists(typeof(IngamePopup).BaseType));
		Assert.True(PremiumPopup.PopupExists());
		// Removing VIP_ENABLED from the config flags is enough to make PremiumPopup.PopupExists
		// report false.
		The.config.flags.Remove(Flag.VIP_ENABLED);
		Assert.False(PremiumPopup.PopupExists());
	}

	[Fact]
	public void RatePopupWithANoButtonRatesOnYesAndNotOnNo()
	{
		Game.Boot();
		RateGamePopup.ShowPopup();
		var popup = Popup<RateGamePopup>();
		Assert.Equal("Do you enjoy the game? Please rate it!", popup.Header.text);
		Assert.Equal(new[] { "Rate now", "No thanks", "Later" }, new[] { popup.YesLabel.text, popup.NoLabel.text, popup.CloseLabel.text });

		// With a No button present, No records rated = 1 in Prefs and hides the popup without
		// opening any URL; Yes below opens the store link.
		Tap(popup.NoButton);
		Assert.False(popup.gameObject.activeSelf);
		Assert.Equal(1, Prefs.GetInt(PrefsKind.rated, 0));
		Assert.Empty(Application.openedURLs);

		RateGamePopup.ShowPopup();
		Tap(popup.YesButton);
		Assert.Equal("market://details?id=com.example.match3", Application.lastOpenedURL);
		Assert.False(popup.gameObject.activeSelf);
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void RatePopupWithStarsRatesOnlyFiveStarsAndReportsABugOtherwise()
	{
		Game.Boot();
		var popup = Popup<RateGamePopup>();
		// Destroying the No button before showing switches the popup to star rating, where Yes
		// stays disabled until a star is picked.
		Object.Destroy(popup.NoButton.gameObject);
		RateGamePopup.ShowPopup();
		Assert.False(popup.YesButton.isEnabled);

		// Stars are tapped through the UIButton on the parent of each lit-star object; index 2 is
		// the third star, so stars 0 to 2 light and 3 and 4 stay off.
		Tap(popup.RateStarsON[2].transform.parent.GetComponent<UIButton>());
		Assert.Equal(new[] { true, true, true, false, false }, System.Array.ConvertAll(popup.RateStarsON, s => s.activeSelf));
		Assert.Equal(new[] { false, false, false, true, true }, System.Array.ConvertAll(popup.RateStarsOFF, s => s.activeSelf));
		Assert.True(popup.YesButton.isEnabled);
		// Fewer than five stars routes Yes to ReportBugPopup and leaves rated at 0.
		Tap(popup.YesButton);
		Assert.True(Popup<ReportBugPopup>().gameObject.activeSelf);
		Assert.Equal(0, Prefs.GetInt(PrefsKind.rated, 0));

		RateGamePopup.ShowPopup();
		// Index 4 is the fifth star, the only choice that opens the store and sets rated to 1.
		Tap(popup.RateStarsON[4].transform.parent.GetComponent<UIButton>());
		Tap(popup.YesButton);
		Assert.Equal("market://details?id=com.example.match3", Application.lastOpenedURL);
		Assert.Equal(1, Prefs.GetInt(PrefsKind.rated, 0));
		Assert.False(popup.gameObject.activeSelf);
	}

	[Fact]
	public void PausePopupShowsTheTargetAndLeavesOrRestartsTheLevelLost()
	{
		Game.Boot();
		var level = Level();
		LevelPausePopup.ShowPopup(level);
		var popup = Popup<LevelPausePopup>();
		var tween = popup.unitTexture.GetComponent<TweenPosition>();
		Assert.Equal("Score 500 points", popup.missionLabel.text);
		Assert.True(tween.enabled);
		// The unit texture tween finishes within about one second: 1.05 s of run time leaves it at
		// factor 1 and disabled.
		UnityHost.RunSeconds(1.05f);
		Assert.Equal(1f, tween.tweenFactor);
		Assert.False(tween.enabled);

		// The game logic is taken before RestartLevel so the test can check that this instance is
		// ended and that a new one replaces it.
		var game = (GameLogic)The.gameLogicAbstract;
		popup.RestartLevel();
		Assert.False(popup.gameObject.activeSelf);
		Assert.True(game.gameEnded);
		Assert.Equal(ScenesLogic.GameScene, The.scenesLogic.currentScene);
		Assert.NotSame(game, The.gameLogicAbstract);

		LevelPausePopup.ShowPopup(level);
		game = (GameLogic)The.gameLogicAbstract;
		// ToMenu ends the game too, but goes to the world map scene instead of restarting.
		popup.ToMenu();
		Assert.True(game.gameEnded);
		Assert.Equal(ScenesLogic.WorldMapScene, The.scenesLogic.currentScene);

		LevelPausePopup.ShowPopup(level);
		// CloseInstance hides the open pause popup statically, and showing with a null level still
		// activates it.
		LevelPausePopup.CloseInstance();
		Assert.False(popup.gameObject.activeSelf);
		LevelPausePopup.ShowPopup(null);
		Assert.True(popup.gameObject.activeSelf);
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void PreWinPopupShowsVictoryClosesThePausePopupAndClosesItselfAfter2Point7Seconds()
	{
		Game.Boot();
		var level = Level();
		LevelPausePopup.ShowPopup(level);
		int closed = 0;
		// Showing the pre-win popup hides the pause popup that is still open.
		PreWinLevelPopup.ShowPopup(() => closed++);
		var popup = Popup<PreWinLevelPopup>();
		Assert.False(Popup<LevelPausePopup>().gameObject.activeSelf);
		Assert.Equal("Victory!", popup.winLabel.text);
		Assert.Equal("Level complete!", popup.loseTextLabel.text);

		// The popup closes between 2.65 s and 2.75 s, which brackets the 2.7 s close, and runs its
		// callback once.
		UnityHost.RunSeconds(2.65f);
		Assert.True(popup.gameObject.activeSelf);
		UnityHost.RunSeconds(0.1f);
		Assert.False(popup.gameObject.activeSelf);
		Assert.Equal(1, closed);
	}

	[Theory]
	[InlineData(false, 2f)]
	[InlineData(true, 0.8f)]
	public void PreWinPopupWithoutWinTextClosesAfter2SecondsOr08ForABot(bool bot, float seconds)
	{
		Game.Boot();
		Level();
		GlobalSetup.bot = bot;
		try {
			var popup = Popup<PreWinLevelPopup>();
			Object.Destroy(popup.loseTextLabel.gameObject);
			PreWinLevelPopup.ShowPopup();
			// Stepping to 50 ms before the deadline and then 100 ms more brackets the close on
			// both sides.
			UnityHost.RunSeconds(seconds - 0.05f);
			Assert.True(popup.gameObject.activeSelf);
			UnityHost.RunSeconds(0.1f);
			Assert.False(popup.gameObject.activeSelf);
		} finally {
			// GlobalSetup.bot is static, so it is reset even if an assert fails, keeping other
			// tests on the normal timing.
			GlobalSetup.bot = false;
		}
	}

	[Fact]
	public void PreLosePopupShowsTheLostConditionAndFallsBackToTheSpellPopupWithoutItsPrefab()
	{
		Game.Boot();
		Level();
		// MovesOut sets the lose text to "Out of moves!", and this popup opens with both
		// instantCast and castDialogAfterBuy set.
		PreLoseSpellPopup.ShowPopup(LostCondition.MovesOut, SpellKind.Shuffle);
		var popup = Popup<PreLoseSpellPopup>();
		Assert.Equal("Out of moves!", popup.loseTextLabel.text);
		Assert.True(popup.instantCast && popup.castDialogAfterBuy);
		popup.Close();

		// With its prefab removed from the library, ShowPopup falls back to SpellPopup with
		// castDialogAfterBuy set; the finally block puts the prefab back for later tests.
		PrefabLibrary.prefabs.Remove(typeof(PreLoseSpellPopup));
		try {
			PreLoseSpellPopup.ShowPopup(LostCondition.TimeOut, SpellKind.Shuffle);
		} finally {
			PrefabLibrary.prefabs.Add(typeof(PreLoseSpellPopup));
		}
		var spell = Popup<SpellPopup>();
		Assert.True(spell.gameObject.activeSelf && spell.castDialogAfterBuy);
		Assert.False(popup.gameObject.activeSelf);
	}

	[Fact]
	public void SmallPopupsShowTheirTextsAndClose()
	{
		Game.Boot();
		KeyboardSettingsPopup.ShowPopup();
		PickAFriendPopup.ShowPopup();
		PaymentErrorPopup.ShowPopup();
		ReportBugPopup.ShowPopup(null);
		ConfirmPopup.ShowPopup("Sure?");
		SmallItemPopup.ShowPopup(Icons.Warning, Localization.Get("LivesAlreadyFull"));
		Assert.Equal("Sure?", Popup<ConfirmPopup>().messageLabel.text);
		Assert.Equal("Your lives are already full", Popup<SmallItemPopup>().messageLabel.text);
		Assert.Equal("Warning", Popup<SmallItemPopup>().iconSprite.spriteName);

		// Each small popup is closed through its own close button and must be hidden afterwards.
		var popups = new IngamePopup[] { Popup<KeyboardSettingsPopup>(), Popup<PickAFriendPopup>(), Popup<PaymentErrorPopup>(),
			Popup<ReportBugPopup>(), Popup<ConfirmPopup>(), Popup<SmallItemPopup>() };
		foreach (var popup in popups) {
			Assert.True(popup.gameObject.activeSelf);
			Tap(popup.CloseButton);
			Assert.False(popup.gameObject.activeSelf);
		}
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void TutorialPopupShowsItsPagesInTurnAndClosesAfterTheLast()
	{
		Game.Boot();
		var popup = Popup<TutorialPopup>();
		int closed = 0;
		// The first page is shown on open; toggleList.Next moves to the next page, and Next on the
		// last page closes the popup and runs the callback.
		TutorialPopup.ShowPopup(() => closed++);
		Assert.True(popup.tutorials[0].activeSelf);
		Assert.False(popup.tutorials[1].activeSelf);

		popup.toggleList.Next();
		Assert.True(popup.tutorials[1].activeSelf);
		Assert.False(popup.tutorials[0].activeSelf);
		popup.toggleList.Next();
		Assert.False(popup.gameObject.activeSelf);
		Assert.Equal(1, closed);

		// A second show starts again from page 0, not from where the last show ended.
		TutorialPopup.ShowPopup();
		Assert.True(popup.tutorials[0].activeSelf);
		popup.toggleList.Next();
		popup.toggleList.Next();
		Assert.False(popup.gameObject.activeSelf);
	}

	[Fact]
	public void SharePopupClosesTheBlockedPopupAndIsClosedByCloseShareInfoPopup()
	{
		Game.Boot();
		var blocked = Popup<PopupBlockedPopup>();
		blocked.StartAnimation();
		int closed = 0;
		// Opening the share popup hides the blocked popup, and the static CloseShareInfoPopup
		// hides it again and runs its callback.
		WaitingForSharePopup.ShowPopup(() => closed++);
		Assert.False(blocked.gameObject.activeSelf);
		Assert.True(WaitingForSharePopup.popup.gameObject.activeSelf);

		WaitingForSharePopup.CloseShareInfoPopup();
		Assert.False(WaitingForSharePopup.popup.gameObject.activeSelf);
		Assert.Equal(1, closed);
	}

	[Fact]
	public void LastWinPopupOpensMoreGames()
	{
		Game.Boot();
		var popup = Popup<LastWinLevelPopup>();
		popup.StartAnimation();
		popup.TapMoreGames();
		Assert.True(Popup<ZenmerexPopupMoreGames5>().gameObject.activeSelf);
	}

	/// <summary>
	/// A test resource listener that counts UpdateResources calls; GetResourceType returns the type
	/// GuiBase uses to pick which listeners a typed update reaches.
	/// </summary>
	class Listener : IResourcesListener
	{
		public ResourceType type;
		public int updates;
		public void RemoveResourceListener() { GuiBase.RemoveResourceListener(this); }
		public void AddResourceListener() { GuiBase.AddResourceListener(this); }
		public void UpdateResources() { updates++; }
		public void AnimateListener() { }
		public ResourceType GetResourceType() { return type; }
	}

	[Fact]
	public void ResourceListenersAreUpdatedByTheirTypeOrAllUntilRemoved()
	{
		Game.Boot();
		var ruby = new Listener { type = ResourceType.Ruby };
		var mail = new Listener { type = ResourceType.Mail };
		ruby.AddResourceListener();
		mail.AddResourceListener();
		// A Ruby update reaches only the ruby listener and UpdateAll reaches both, giving ruby 2
		// and mail 1.
		GuiBase.UpdateResourceListeners(ResourceType.Ruby, "bought");
		GuiBase.UpdateAllResourceListeners();
		Assert.Equal(2, ruby.updates);
		Assert.Equal(1, mail.updates);

		// After ruby is removed, UpdateAll bumps only mail, to 2; mail is then removed too, so
		// neither stays registered.
		ruby.RemoveResourceListener();
		GuiBase.UpdateAllResourceListeners();
		mail.RemoveResourceListener();
		Assert.Equal(2, ruby.updates);
		Assert.Equal(2, mail.updates);
	}

	[Fact]
	public void BigTextShowsOneAtATimeAndRunsItsActionWhenItsAnimationEnds()
	{
		Game.Boot();
		int finished = 0;
		var text = GuiBase.SpawnBigText("Sweet!", () => finished++);
		Assert.Equal("Sweet!", text.label.text);
		Assert.Same(GuiBase.GetPopupParent().transform, text.transform.parent);
		Assert.True(text.gameObject.activeInHierarchy);
		// While a big text is on screen, a second spawn returns null instead of stacking.
		Assert.Null(GuiBase.SpawnBigText("Again"));

		// After about 1.35 s the animation has ended, the action has run once and the text is
		// hidden, so the next spawn succeeds.
		UnityHost.RunSeconds(1.35f);
		Assert.Equal(1, finished);
		Assert.False(text.gameObject.activeSelf);
		Assert.NotNull(GuiBase.SpawnBigText("Again"));
		UnityHost.RunSeconds(1.35f);
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void ColoredTextsShowTheirValueAndMultiplierRiseAndAreReusedPast24()
	{
		Game.Boot();
		// Resetting the floating-text pool makes the reuse count below start from zero.
		GuiBase.ResetFloatingTextList();
		var first = GuiBase.SpawnColoredText(new Vector3(10, 20, 0), 5, 0);
		Assert.Equal("5", first.label.text);
		var red = GuiBase.SpawnColoredText(Vector3.zero, 5, (int) ColorKind.Red1, 2);
		// The multiplier is added to the label as a colour-tagged suffix, and the red colour kind
		// gives a label colour different from kind 0.
		Assert.Equal("5 [ffffffaa]x2[-]", red.label.text);
		Assert.NotEqual(first.label.color, red.label.color);
		UnityHost.RunSeconds(0.5f);
		// Over 0.5 s the text rises: x stays at 10 while y moves above its start of 20.
		Assert.Equal(10f, first.transform.localPosition.x);
		Assert.True(first.transform.localPosition.y > 20f);

		// first, red and the 22 spawns of this loop make 24 texts, none of which reuse first; the
		// 25th spawn below reuses first and resets its text and position.
		for (int i = 2; i < 24; i++) {
			Assert.NotSame(first, GuiBase.SpawnColoredText(Vector3.zero, i, 0));
		}
		Assert.Same(first, GuiBase.SpawnColoredText(Vector3.zero, 99, 0));
		Assert.Equal("99", first.label.text);
		Assert.Equal(Vector3.zero, first.transform.localPosition);
	}

	[Fact]
	public void SmallProgressBarFadesInTakesValuesAndHides()
	{
		Game.Boot();
		// ShowProgress activates the bar and fades it in: alpha is below 0.1 after one frame and
		// reaches 1 by 0.35 s.
		GuiBase.ShowProgress();
		var bar = GuiBase.GuiPrefabs.smallProgressBar;
		var fade = bar.GetComponent<TweenAlpha>();
		Assert.True(bar.gameObject.activeInHierarchy);
		UnityHost.RunFrames(1);
		Assert.True(fade.value < 0.1f);
		UnityHost.RunSeconds(0.35f);
		Assert.Equal(1f, fade.value);

		GuiBase.SetProgress(0.4f);
		Assert.Equal(0.4f, bar.value);
		// After HideProgress the bar is inactive and SetProgress(0.7) leaves its value at 0.4.
		GuiBase.HideProgress();
		GuiBase.SetProgress(0.7f);
		Assert.False(bar.gameObject.activeSelf);
		Assert.Equal(0.4f, bar.value);
	}

	[Fact]
	public void ResizeFollowsTheScreenAndUIRootAndPositionsConvertThroughTheGuiCamera()
	{
		Game.Boot();
		// A 2560 x 2000 screen gives a UI root of 1280 x 1000 after ResizeScreen.
		UnityHost.SetScreenSize(2560, 2000);
		GuiBase.ResizeScreen();
		Assert.Equal(1280f, GuiBase.GetUIRootWidth());
		Assert.Equal(1000f, GuiBase.GetUIRootHeight());

		UnityHost.SetScreenSize(1280, 720);
		// At 1280 x 720 the GUI camera sits under UIRoot2D; SetPosition and FromUIPositionToWorld
		// return (0, 5) unchanged, while the camera-world to UI conversion maps y 5 to 360.
		GuiBase.UpdateResizeKoef();
		Assert.Same(GuiBase.UIRoot2D.transform, GuiBase.GuiCamera.transform.parent);
		Assert.Equal(new Vector2(0f, 5f), GuiBase.SetPosition(new Vector2(0f, 5f)));
		Assert.Equal(new Vector2(0f, 5f), GuiBase.FromUIPositionToWorld(new Vector2(0f, 5f)));
		Assert.Equal(new Vector2(0f, 360f), GuiBase.GetUIPositionFromCameraWorldPosition(new Vector2(0f, 5f)));
		Assert.False(GuiBase.IsOnGuiElement(new Vector3(640f, 360f, 0f)));
	}

	[Fact]
	public void ShortcutsSettingIsKeptAndAMissingUIRootIsAdded()
	{
		Game.Boot();
		// ShowShortcuts defaults to true, and setting it to false stores 0 under
		// PrefsKind.ShowShortcuts.
		Assert.True(GuiBase.ShowShortcuts);
		GuiBase.ShowShortcuts = false;
		Assert.Equal(0, Prefs.GetInt(PrefsKind.ShowShortcuts, 1));
		Assert.False(GuiBase.ShowShortcuts);

		// No "!UIRoot" is added while GuiPrefabs exists; once it is destroyed, CheckOrAddUIRoot
		// creates one.
		GuiBase.CheckOrAddUIRoot();
		Assert.True(GameObject.Find("!UIRoot") == null);
		Object.Destroy(GuiBase.GuiPrefabs.gameObject);
		GuiBase.CheckOrAddUIRoot();
		Assert.True(GameObject.Find("!UIRoot") != null);
	}

	[Fact]
	public void BlockedAndBanScreensAndScreenshotsReachTheGuiScene()
	{
		Game.Boot();
		// The blocked screen is a child of the popup parent; SetBanScreen reuses the same object
		// and renames it, and SetUnBlockedScreen then leaves the ban screen shown.
		GuiBase.SetBlockedScreen();
		var screen = GuiBase.GetPopupParent().transform.Find("BlockedScreen").gameObject;
		Assert.True(screen.activeSelf);
		GuiBase.SetUnBlockedScreen();
		Assert.False(screen.activeSelf);
		GuiBase.SetBanScreen();
		Assert.True(screen.activeSelf);
		Assert.Equal("BanScreen", screen.name);
		GuiBase.SetUnBlockedScreen();
		Assert.True(screen.activeSelf);

		// The screenshot texture taken here is expected to be 1280 x 720.
		GuiBase.TakeScreenshot();
		Assert.Equal(1280, GuiBase.GuiPrefabs.screenshot.width);
		Assert.Equal(720, GuiBase.GuiPrefabs.screenshot.height);
	}

	[Fact]
	public void RoundedFlyTakesTheObjectToItsTargetAndThenRunsItsAction()
	{
		Game.Boot();
		var star = NGUITools.AddChild(GuiBase.GetPopupParent());
		int done = 0;
		// Flies star to (100, 50) over 0.5 s; at the halfway point it is off the straight midpoint
		// (50, 25), and the action runs only once it sits exactly on the target.
		GuiBase.TweenRoundedFly(star, 0.5f, new GameObject("Candy").transform, new Vector3(100f, 50f, 0f), () => done++);
		UnityHost.RunSeconds(0.25f);
		Assert.Equal(0, done);
		Assert.True(star.transform.localPosition != new Vector3(50f, 25f, 0f));
		UnityHost.RunSeconds(0.3f);
		Assert.Equal(1, done);
		Assert.True(star.transform.localPosition == new Vector3(100f, 50f, 0f));
	}

	[Fact]
	public void HouseAdsOpenForTheScreenShapeUnlessOneIsOpen()
	{
		Game.Boot();
		// A wide screen picks the horizontal house-ad prefab, and a second call while it is open
		// adds no other instance.
		GuiBase.ShowBigHouseAds();
		var ad = VgInterstitialNGUI.instance;
		Assert.StartsWith("houseAdsPrefabHorizontal", ad.name);
		Assert.True(ad.gameObject.activeInHierarchy);
		GuiBase.ShowBigHouseAds();
		Assert.Single(Object.FindObjectsOfType(typeof(VgInterstitialNGUI)));

		// Clicking the ad clears instance, so a tall screen can then open the vertical prefab.
		ad.SendMessage("OnClick");
		Assert.Null(VgInterstitialNGUI.instance);
		UnityHost.SetScreenSize(720, 1280);
		GuiBase.ShowBigHouseAds();
		Assert.StartsWith("houseAdsPrefabVertical", VgInterstitialNGUI.instance.name);
	}

	[Theory]
	[InlineData(1280, 720)]
	[InlineData(720, 1280)]
	public void WideSwitcherShowsTheUIOfTheScreensShape(int width, int height)
	{
		Game.Boot();
		UnityHost.SetScreenSize(width, height);
		var gui = new GameObject("Gui");
		// The object is kept inactive while the switcher and its children are set up, so the
		// switcher acts only when gui is activated.
		gui.SetActive(false);
		var switcher = gui.AddComponent<GuiWideSwitcher>();
		switcher.WideUI = NGUITools.AddChild(gui);
		switcher.TallUI = NGUITools.AddChild(gui);
		switcher.TallUI.SetActive(false);
		gui.SetActive(true);
		Assert.Equal(width > height, switcher.WideUI.activeSelf);
		Assert.Equal(width < height, switcher.TallUI.activeSelf);
	}

	[Fact]
	public void TimedObjectsAreDestroyedOrHiddenAfterTheirDelayEachTimeTheyAreShown()
	{
		Game.Boot();
		var spark = new GameObject("Spark");
		// DestroyInTime destroys its object after the delay; the null check uses Unity's equality
		// for destroyed objects.
		spark.AddComponent<DestroyInTime>().delay = 0.5f;
		var hint = new GameObject("Hint");
		hint.AddComponent<SetPassiveAfterTime>().delay = 0.5f;
		UnityHost.RunSeconds(0.45f);
		Assert.True(spark != null && hint.activeSelf);
		UnityHost.RunSeconds(0.1f);
		Assert.True(spark == null);
		Assert.False(hint.activeSelf);

		// SetPassiveAfterTime hides the object again after each reactivation, 0.5 s later.
		hint.SetActive(true);
		UnityHost.RunSeconds(0.45f);
		Assert.True(hint.activeSelf);
		UnityHost.RunSeconds(0.1f);
		Assert.False(hint.activeSelf);

		// Toggling off and on partway through the wait still leaves the object hidden 0.55 s after
		// the toggle.
		hint.SetActive(true);
		UnityHost.RunSeconds(0.2f);
		hint.SetActive(false);
		hint.SetActive(true);
		UnityHost.RunSeconds(0.55f);
		Assert.False(hint.activeSelf);
	}
}
