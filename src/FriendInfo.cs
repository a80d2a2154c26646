using UnityEngine;

// A player the game knows: uid, names, photo.
public class FriendInfo {
	public string uid;
	public string firstName = string.Empty;
	public string lastName = string.Empty;
	public GenderKind gender;

	public string GetName() {
		return firstName;
	}

	public string GetLastName() {
		return lastName;
	}

	public string GetFullName() {
		return (firstName + " " + lastName).Trim();
	}

	// Shows the photo in place of the loading sign; without a server there is no photo, so the placeholder stays.
	public void GetPhoto(GameObject loading, GameObject photo, MonsterKind monsterKind, int width, int height) {
		NGUITools.SetActive(loading, false);
		NGUITools.SetActive(photo, true);
	}

	// A player who is not among the friends.
	public static FriendInfo GetUnknownUser(string uid) {
		return new FriendInfo { uid = uid, firstName = Localization.Get("UnknownUser") };
	}
}
