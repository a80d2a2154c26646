using System;
using UnityEngine;

// The player's sign-in, as the partner allows it.
public static class Auth {
	public static bool CanLogin() {
		PartnerConfig config = GetPartnerConfig();
		return config != null && !config.authDisabled && !IsSignedIn() &&
			(config.canLoginWithFb || config.canLoginWithGoogle || config.canLoginWithKakao || config.canLoginWithOk);
	}

	public static bool CanLoginWithFacebook() {
		PartnerConfig config = GetPartnerConfig();
		return config != null && config.canLoginWithFb;
	}

	public static bool CanLoginWithGoogle() {
		PartnerConfig config = GetPartnerConfig();
		return config != null && config.canLoginWithGoogle;
	}

	// Gifts go through the friends' server: a signed-in player of a partner with friends.
	public static bool CanGiftsBeSentNow() {
		PartnerConfig config = GetPartnerConfig();
		return config != null && config.isFriendsSupported && IsSignedIn();
	}

	// This player's id, made once and kept.
	public static string GetClientUid() {
		string key = PrefsKind.clientUid.ToString();
		string uid = PlayerPrefs.GetString(key, string.Empty);
		if (string.IsNullOrEmpty(uid)) {
			uid = Guid.NewGuid().ToString("N");
			PlayerPrefs.SetString(key, uid);
			PlayerPrefs.Save();
		}
		return uid;
	}

	// Signs in with the Google account; callback runs after the attempt.
	public static void LoginWithGoogle(Action callback) {
		SignIn.Google(account => {
			Prefs.SetInt(PrefsKind.signedIn, string.IsNullOrEmpty(account) ? 0 : 1);
			Prefs.Save();
			if (callback != null) {
				callback();
			}
		});
	}

	private static bool IsSignedIn() {
		return Prefs.GetInt(PrefsKind.signedIn, 0) != 0;
	}

	private static PartnerConfig GetPartnerConfig() {
		return The.partnerSetup != null ? The.partnerSetup.currentPartnerConfig : null;
	}
}
