using System;
using System.Collections.Generic;
using UnityEngine;

// The player's friends, as the game's server lists them (no server here yet: the list is empty).
public static class Friends {
	private static List<FriendInfo> friends = new List<FriendInfo>();
	private static List<FriendInfo> friendsKeys = new List<FriendInfo>();

	public static int GetFriendsCount() {
		return friends.Count;
	}

	public static bool FriendExists(string uid) {
		return GetFriendInfo(uid) != null;
	}

	public static FriendInfo GetFriendInfo(string uid) {
		return friends.Find(friend => friend.uid == uid);
	}

	// The friends who sent a key for the level to unlock.
	public static List<FriendInfo> ListFriendsKeys() {
		return new List<FriendInfo>(friendsKeys);
	}

	// The player's profile has no gender until the social part knows it.
	public static GenderKind GetMyGender() {
		return GenderKind.None;
	}

	// Sends a life to each friend; without a server nothing can be sent.
	public static void SendGifts(List<FriendInfo> friends, Action onSuccess, Action onFailure) {
		Debug.LogWarning("No server: gifts to " + friends.Count + " friends not sent");
		if (onFailure != null) {
			onFailure();
		}
	}

	// Answers the friends' request (a life or a key) with a gift; without a server nothing can be sent.
	public static void AcceptGiftRequest(List<FriendInfo> friends, long requestId) {
		Debug.LogWarning("No server: gift request " + requestId + " not answered");
	}

	// Answers the friends' item request; without a server nothing can be sent.
	public static void AcceptItemRequest(List<FriendInfo> friends, long requestId) {
		Debug.LogWarning("No server: item request " + requestId + " not answered");
	}
}
