using System;
using System.Collections.Generic;
using System.Linq;

// The player's friends, as the game's server lists them; gifts and answers to requests go to them through the server.
public static class Friends {
	public static int GetFriendsCount() {
		return GetFriends().Count;
	}

	public static bool FriendExists(string uid) {
		return GetFriendInfo(uid) != null;
	}

	public static FriendInfo GetFriendInfo(string uid) {
		return GetFriends().Find(friend => friend.uid == uid);
	}

	// The friends who sent a key for the level to unlock.
	public static List<FriendInfo> ListFriendsKeys() {
		return The.progress.mailbox.GetItems().Where(item => item.type == GiftType.UNLOCK_ACCEPTED)
			.Select(item => GetFriendInfo(item.senderUid)).Where(friend => friend != null).ToList();
	}

	public static GenderKind GetMyGender() {
		FriendInfo me = GameServer.GetProfile(Auth.GetClientUid()) as FriendInfo;
		return me != null ? me.gender : GenderKind.None;
	}

	// Sends a life to each friend.
	public static void SendGifts(List<FriendInfo> friends, Action onSuccess, Action onFailure) {
		Action done = Send(friends, GiftType.LIFE, null) ? onSuccess : onFailure;
		if (done != null) {
			done();
		}
	}

	// Answers the friends' request (a life or a key) with a gift.
	public static void AcceptGiftRequest(List<FriendInfo> friends, long requestId) {
		Send(friends, GiftType.ACCEPT, requestId.ToString());
	}

	// Asks each friend for a life.
	public static void AskLives() {
		Send(GetFriends(), GiftType.GIFT, null);
	}

	public static void AcceptItemRequest(List<FriendInfo> friends, long requestId) {
		Send(friends, GiftType.ITEM_RESPONSE, requestId.ToString());
	}

	private static bool Send(List<FriendInfo> friends, GiftType type, string data) {
		bool sent = true;
		foreach (FriendInfo friend in friends) {
			sent &= GameServer.Send(friend.uid, new MailboxItem {
				type = type, senderUid = Auth.GetClientUid(), sentTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds(), data = data
			});
		}
		return sent;
	}

	private static List<FriendInfo> GetFriends() {
		return GameServer.GetFriends(Auth.GetClientUid()).OfType<FriendInfo>().ToList();
	}
}
