// Stand-in for the game's server (friends, gifts, mailbox), no network: it keeps in memory, per player uid, the profile, the
// friends and the mail sent to the player, as the objects it is handed; the host puts profiles, friends and mail on it the same way.
using System.Collections.Generic;

public static class GameServer
{
	static readonly Dictionary<string, object> profiles = new Dictionary<string, object>();
	static readonly Dictionary<string, List<object>> friends = new Dictionary<string, List<object>>();
	static readonly Dictionary<string, List<object>> mail = new Dictionary<string, List<object>>();

	public static object GetProfile(string uid) => profiles.TryGetValue(uid, out var profile) ? profile : null;

	public static void SetProfile(string uid, object profile) => profiles[uid] = profile;

	public static List<object> GetFriends(string uid) => new List<object>(List(friends, uid));

	public static void AddFriend(string uid, object friend) => List(friends, uid).Add(friend);

	// Mail waits for its player; mail to no one (an empty uid) is refused.
	public static bool Send(string uid, object item)
	{
		if (string.IsNullOrEmpty(uid)) return false;
		List(mail, uid).Add(item);
		return true;
	}

	// The mail waiting for the player, taken off the server.
	public static List<object> Receive(string uid)
	{
		var items = List(mail, uid);
		mail.Remove(uid);
		return items;
	}

	/// <summary>Host only: forgets everything, as a fresh server.</summary>
	public static void Clear()
	{
		profiles.Clear();
		friends.Clear();
		mail.Clear();
	}

	static List<object> List(Dictionary<string, List<object>> lists, string uid)
	{
		if (!lists.TryGetValue(uid, out var list)) lists[uid] = list = new List<object>();
		return list;
	}
}
