/*
 * Tests friends, gifts, gift-response popups, the mailbox, login and premium buying against the
 * in-memory GameServer. Boot resets the server and the list of shown gift popups, then registers
 * each friend uid with first name equal to the uid and last name "Lee". Mail drops an item sent by
 * "Ann" into the player's own mailbox, dated age seconds ago, and SentTo reads what the server
 * holds for a uid. Popups are checked through Popup<T>() and Open<T>(), and several tests end by
 * asserting UnityHost.errors is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class SocialTests
{
	static string Boot(params string[] friends)
	{
		Game.Boot();
		GameServer.Clear();
		// Gift popups are shown at most once per type, so the shown list is cleared to keep
		// earlier tests from suppressing them.
		GuiBase.shownGiftPopupsList.Clear();
		string me = Auth.GetClientUid();
		foreach (string uid in friends)
			GameServer.AddFriend(me, new FriendInfo { uid = uid, firstName = uid, lastName = "Lee" });
		return me;
	}

	static bool Open<T>() where T : IngamePopup => UnityEngine.Object.FindObjectsOfType(typeof(T)).Length > 0;

	static MailboxItem Mail(GiftType type, long id, int age)
	{
		// sentTime is the current Unix time minus age, so a larger age means an older item; the
		// mailbox orders by this.
		var item = new MailboxItem { id = id, type = type, senderUid = "Ann", sentTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds() - age };
		GameServer.Send(Auth.GetClientUid(), item);
		return item;
	}

	static List<MailboxItem> SentTo(string uid) => GameServer.Receive(uid).Cast<MailboxItem>().ToList();

	[Fact]
	public void FriendsComeFromTheServerAndGiftsAndAnswersGoBackToIt()
	{
		string me = Boot("Ann");
		GameServer.SetProfile(me, new FriendInfo { uid = me, gender = GenderKind.Female });
		FriendInfo ann = Friends.GetFriendInfo("Ann");

		Assert.Equal("Ann Lee", ann.GetFullName());
		Assert.Equal(1, Friends.GetFriendsCount());
		Assert.False(Friends.FriendExists("Bob"));
		Assert.Equal(GenderKind.Female, Friends.GetMyGender());
		bool? sent = null;
		// Sending and the two accepts reach Ann in order: LIFE with no data, then ACCEPT "7" and
		// ITEM_RESPONSE "8", each from the player.
		Friends.SendGifts(new List<FriendInfo> { ann }, () => sent = true, () => sent = false);
		Friends.AcceptGiftRequest(new List<FriendInfo> { ann }, 7);
		Friends.AcceptItemRequest(new List<FriendInfo> { ann }, 8);
		Assert.True(sent);
		var mail = SentTo("Ann");
		Assert.Equal(new[] { GiftType.LIFE, GiftType.ACCEPT, GiftType.ITEM_RESPONSE }, mail.Select(m => m.type));
		Assert.Equal(new[] { null, "7", "8" }, mail.Select(m => m.data));
		Assert.All(mail, m => Assert.Equal(me, m.senderUid));

		// An unknown user makes the send fail, so the failure callback sets sent to false.
		Friends.SendGifts(new List<FriendInfo> { FriendInfo.GetUnknownUser("") }, () => sent = true, () => sent = false);
		Assert.False(sent);
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void LifeGiftResponseNamesTheFriendAndGiftBackReachesTheServer()
	{
		Boot("Ann", "Bob");
		Auth.LoginWithGoogle(null);
		// One life is spent so lives are not full; the popup then names the gift and hides its
		// close button, leaving gift back as the way out.
		Wealth.Consume(WealthType.LIVES, 1, TransactionType.LifeGift);
		var gift = new GiftResponse { id = 1, uid = "Ann", type = GiftType.LIFE };
		bool closed = false;

		GuiBase.GiftResponsePopups(gift, new List<GiftResponse> { gift }, () => closed = true);
		var popup = Popup<ReceivedGiftPopup>();
		Assert.Equal("Ann Lee sent you a life!", popup.PopupName.text);
		Assert.Equal("You received 1 [life]", popup.PopupDescr.text);
		Assert.False(popup.CloseButton.gameObject.activeSelf);
		Tap(popup.GiftBackButton);

		Assert.True(closed);
		Assert.False(popup.gameObject.activeSelf);
		Assert.Equal(GiftType.LIFE, SentTo("Ann").Single().type);

		// With two senders, one gift back sends a life to each of them.
		var gifts = new List<GiftResponse> { gift, new GiftResponse { id = 2, uid = "Bob", type = GiftType.LIFE } };
		ReceivedGiftPopup.ShowPopup(gift, gifts, GiftType.LIFE);
		Tap(popup.GiftBackButton);
		Assert.Single(SentTo("Ann"));
		Assert.Single(SentTo("Bob"));
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void GiftResponsesOpenOncePerTypeAndNotAtAllWithSkipGiftPopups()
	{
		Boot("Ann", "Bob");
		var gifts = new List<GiftResponse> {
			new GiftResponse { id = 1, uid = "Ann", type = GiftType.LIFE }, new GiftResponse { id = 2, uid = "Bob", type = GiftType.LIFE } };
		// Two life gifts with full lives: the header counts the second sender, the text asks the
		// player to come back later, and close is shown.
		GuiBase.GiftResponsePopups(gifts[0], gifts, null);
		Assert.Equal("Ann Lee and 1 more friends sent you lives!", Popup<ReceivedGiftPopup>().PopupName.text);
		Assert.Equal("Your lives are full. Come back for the gift when you need it!", Popup<ReceivedGiftPopup>().PopupDescr.text);
		Assert.True(Popup<ReceivedGiftPopup>().CloseButton.gameObject.activeSelf);
		Popup<ReceivedGiftPopup>().Close();
		// A second response of the same type opens no new popup.
		GuiBase.GiftResponsePopups(gifts[1], gifts, null);
		Assert.False(Open<ReceivedGiftPopup>());

		// GIFT opens RequestGiftPopup, UNLOCK opens RequestKeyPopup, and MESSAGE shows its data in
		// a ConfirmPopup.
		GuiBase.GiftResponsePopups(new GiftResponse { type = GiftType.GIFT }, gifts, null);
		GuiBase.GiftResponsePopups(new GiftResponse { type = GiftType.UNLOCK }, gifts, null);
		GuiBase.GiftResponsePopups(new GiftResponse { type = GiftType.MESSAGE, data = "Hello" }, gifts, null);
		Assert.True(Open<RequestGiftPopup>() && Open<RequestKeyPopup>());
		Assert.Equal("Hello", Popup<ConfirmPopup>().messageLabel.text);

		// With SkipGiftPopups set, no popup opens and the callback runs between 0.05 s and 0.15 s
		// later.
		Boot();
		The.config.flags.Add(Flag.SkipGiftPopups);
		bool closed = false;
		GuiBase.GiftResponsePopups(gifts[0], gifts, () => closed = true);
		UnityHost.RunSeconds(0.05f);
		Assert.False(closed);
		UnityHost.RunSeconds(0.1f);
		Assert.True(closed);
		Assert.False(Open<ReceivedGiftPopup>());
	}

	[Theory]
	[InlineData(1, true)]
	[InlineData(2, false)]
	public void KeyGiftResponseOpensOnlyWhenTheMaxUnlockedLevelNeedsKeys(int completedLevels, bool opens)
	{
		Boot("Ann");
		for (int index = 0; index < completedLevels; index++)
			((Progress)The.progress).GetLevel(Campaign.FirstCampaign, index, true).completed = true;
		var key = new GiftResponse { id = 1, uid = "Ann", type = GiftType.UNLOCK_ACCEPTED };

		bool closed = false;
		GuiBase.GiftResponsePopups(key, new List<GiftResponse> { key }, () => closed = true);

		Assert.Equal(opens, Open<ReceivedKeyPopup>());
		Assert.Equal(!opens, closed);
		if (opens)
			Assert.Equal("Ann Lee sent you a key!", Popup<ReceivedKeyPopup>().PopupName.text);
	}

	[Fact]
	public void MailboxListsNewestFirstAndAcceptingAllGivesEachReward()
	{
		Boot("Ann");
		// Two lives are spent so the mailbox rewards have room; the mailbox is opened and closed
		// once before any mail exists.
		Wealth.Consume(WealthType.LIVES, 2, TransactionType.LifeGift);
		MailBoxPopup.ShowPopup();
		Popup<MailBoxPopup>().Close();
		// Ages 50, 40, 30, 20 and 10 give the newest-first order 4, 3, 2, 1, 5.
		Mail(GiftType.GIFT, 5, 50);
		Mail(GiftType.LIFE, 1, 40);
		Mail(GiftType.MESSAGE, 2, 30).items.Add(new MailboxBonusItem { type = "LIFE", amount = 1 });
		Mail(GiftType.GIFT, 3, 20);
		Mail(GiftType.ITEM_RESPONSE, 4, 10);
		MailboxItem response = null;
		MailBoxPopup.OnButtonEventHandler onResponse = item => response = item;
		MailBoxPopup.OnItemResponseAccept += onResponse;
		// OnItemResponseAccept is a static event, so the handler is removed in finally.
		try {
			MailBoxPopup.ShowPopup();
			var popup = Popup<MailBoxPopup>();
			Assert.Equal(new long[] { 4, 3, 2, 1, 5 }, popup.panel.GetComponentsInChildren<MailBoxButton>().Select(b => b.GetMailboxItem().id));
			Assert.True(popup.acceptButton.isEnabled);
			// Row 4 is item 5, the oldest; deselecting it keeps it in the mailbox.
			popup.panel.GetComponentsInChildren<MailBoxButton>()[4].Selected = false;

			Tap(popup.acceptButton);

			// The LIFE item and the LIFE bonus on the message add one life each, 3 to 5; accepting
			// gift 3 sends ACCEPT "3" and item 4 reaches the handler.
			Assert.Equal(5, Wealth.Get(WealthType.LIVES));
			Assert.Equal(5, The.progress.mailbox.GetItems().Single().id);
			Assert.False(popup.gameObject.activeSelf);
			Assert.Equal(4, response.id);
			Assert.Equal("3", SentTo("Ann").Single(m => m.type == GiftType.ACCEPT).data);
			Assert.Empty(UnityHost.errors);
		} finally {
			MailBoxPopup.OnItemResponseAccept -= onResponse;
		}
	}

	[Fact]
	public void ATapOnAMailboxRowAcceptsThatItemButNoLifeWhenLivesAreFull()
	{
		Boot("Ann");
		Mail(GiftType.LIFE, 1, 10);
		Mail(GiftType.GIFT, 2, 0);
		MailBoxPopup.ShowPopup();
		var popup = Popup<MailBoxPopup>();

		// Row 0 is the newer gift, item 2; a click on its row accepts it and sends ACCEPT "2".
		popup.panel.GetComponentsInChildren<MailBoxButton>()[0].SendMessage("OnClick");
		Assert.Equal("2", SentTo("Ann").Single(m => m.type == GiftType.ACCEPT).data);
		// The remaining row is the life, refused with lives full; the accept button shows the same
		// message in a ConfirmPopup, and item 1 stays.
		popup.panel.GetComponentInChildren<MailBoxButton>().SendMessage("OnClick");
		Assert.Equal("Your lives are already full", Popup<SmallItemPopup>().messageLabel.text);
		Tap(popup.acceptButton);
		Assert.Equal("Your lives are already full", Popup<ConfirmPopup>().messageLabel.text);

		Assert.Equal(1, The.progress.mailbox.GetItems().Single().id);
		Assert.True(popup.gameObject.activeSelf);
		Assert.Equal(5, Wealth.Get(WealthType.LIVES));
	}

	[Fact]
	public void TheUnlockPopupListsEachFriendWhoSentAKeyOnce()
	{
		Boot("Ann");
		((Progress)The.progress).GetLevel(Campaign.FirstCampaign, 0, true).completed = true;
		Mail(GiftType.UNLOCK_ACCEPTED, 1, 0);
		var level = new CampaignLevelIndex(Campaign.FirstCampaign, 1);
		GuiBase.TryShowDifficultySelectorPopup(level);
		Popup<LevelUnlockPopup>().Close();
		// Opening the unlock popup a second time must still list Ann once, not once per show.
		GuiBase.TryShowDifficultySelectorPopup(level);

		var keys = Popup<LevelUnlockPopup>().GetComponentInChildren<LevelRequirementsButtonKeys>();
		Assert.Single(keys.friendListPanel.GetComponentsInChildren<CommonGui.FriendButton>());
	}

	[Fact]
	public void LifePopupsShowTheLivesAskFriendsForThemAndCloseWhenALifeIsGained()
	{
		Boot("Ann", "Bob");
		// Lives go from 5 to 3; ask lives sends one GIFT request to each friend.
		Wealth.Consume(WealthType.LIVES, 2, TransactionType.LifeGift);
		LifePopup.ShowPopup();
		LifeAndPremiumPopup.ShowPopup();
		Assert.True(Open<LifePopup>() && Open<LifeAndPremiumPopup>());
		Assert.NotNull(Popup<LifePopup>().LivesListener.onTimerEnd);
		var lives = Popup<LifePopup>().LivesListener.GetComponent<UILabel>();
		Assert.Equal("3", lives.text);
		Popup<LifePopup>().askLivesButton.SendMessage("OnClick");
		Assert.All(new[] { "Ann", "Bob" }, uid => Assert.Equal(GiftType.GIFT, SentTo(uid).Single().type));

		// Gaining a life updates the label to 4 and closes both life popups.
		Wealth.Add(WealthType.LIVES, 1, TransactionType.LifeGift);

		Assert.Equal("4", lives.text);
		Assert.False(Open<LifePopup>() || Open<LifeAndPremiumPopup>());
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void LoginPopupRunsItsActionAtOnceOrAfterTheGoogleSignIn()
	{
		Boot();
		PartnerConfig partner = The.partnerSetup.currentPartnerConfig;
		int ran = 0;
		// With auth disabled, the action runs at once and no login popup opens.
		partner.authDisabled = true;
		LoginPopup.ShowPopup(() => ran++);
		Assert.Equal(1, ran);
		Assert.False(Open<LoginPopup>());

		partner.authDisabled = false;
		partner.canLoginWithFb = false;
		partner.canLoginWithGoogle = true;
		LoginPopup.ShowPopup(() => ran++);
		UnityHost.Frame();
		Assert.True(Open<LoginPopup>());
		Assert.False(Auth.CanGiftsBeSentNow());
		// The Google button signs in, runs the action and closes the popup; afterwards gifts can
		// be sent and a new ShowPopup runs its action at once.
		Tap(Popup<LoginPopup>().loginButtons.googleLoginButton);

		Assert.Equal(2, ran);
		Assert.False(Open<LoginPopup>());
		Assert.False(Auth.CanLogin());
		Assert.True(Auth.CanGiftsBeSentNow());
		LoginPopup.ShowPopup(() => ran++);
		Assert.Equal(3, ran);
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void WaitingRubyPopupShowsTheRubiesThatCameAndCloses()
	{
		Boot();
		// 3 rubies exist before the popup opens, and it reports only the 7 added afterwards.
		Wealth.Add(WealthType.RUBIES, 3, TransactionType.ConvertRubiesToKeys);
		bool closed = false;
		WaitingRubyPopup.ShowPopup(() => closed = true);

		Wealth.Add(WealthType.RUBIES, 7, TransactionType.ConvertRubiesToKeys);

		Assert.True(closed);
		Assert.Equal("You got 7 rubies!", Popup<SmallItemPopup>().messageLabel.text);
		Assert.Equal("Ruby", Popup<SmallItemPopup>().iconSprite.spriteName);
		// Exactly one error entry is expected here.
		Assert.Single(UnityHost.errors);

		WaitingRubyPopup.ShowPopup();
		Assert.True(Open<WaitingRubyPopup>());
		Tap(Popup<WaitingRubyPopup>().BackToShop);
		Assert.False(Open<WaitingRubyPopup>());
	}

	[Fact]
	public void PremiumPurchasesStayUnpaidAndTheFreeButtonCloses()
	{
		Boot();
		PremiumPopup.ShowPopup();
		var popup = Popup<PremiumPopup>();
		// Without a paid entry, both buy buttons leave the account non-premium and the popup open.
		popup.buyVipButton.SendMessage("OnClick");
		popup.buyNoAdsButton.SendMessage("OnClick");
		Assert.False(Wealth.IsPremiumAccount());
		Assert.True(popup.gameObject.activeSelf);
		Tap(popup.FreeButton);
		Assert.False(popup.gameObject.activeSelf);

		PremiumPopup.ShowPopup();
		// With "premium_account" in Billing.paid, the VIP button makes the account premium and
		// closes the popup; the list is cleared in finally.
		Billing.paid.Add("premium_account");
		try {
			popup.buyVipButton.SendMessage("OnClick");
		} finally {
			Billing.paid.Clear();
		}
		Assert.True(Wealth.IsPremiumAccount());
		Assert.False(popup.gameObject.activeSelf);
		Assert.Empty(UnityHost.errors);
	}
}
