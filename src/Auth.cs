using System;

// The player's sign-in, as the partner allows it.
public static class Auth {
	public static bool CanLogin() {
		PartnerConfig config = GetPartnerConfig();
		return !config.authDisabled && !IsSignedIn() &&
			(config.canLoginWithFb || config.canLoginWithGoogle || config.canLoginWithKakao || config.canLoginWithOk);
	}

	public static bool CanLoginWithFacebook() {
		return GetPartnerConfig().canLoginWithFb;
	}

	public static bool CanLoginWithGoogle() {
		return GetPartnerConfig().canLoginWithGoogle;
	}

	// Gifts go through the friends' server: a signed-in player of a partner with friends.
	public static bool CanGiftsBeSentNow() {
		return GetPartnerConfig().isFriendsSupported && IsSignedIn();
	}

	// This player's id, made once and kept.
	public static string GetClientUid() {
		string uid = Prefs.GetString(PrefsKind.clientUid);
		if (uid == string.Empty) {
			uid = Guid.NewGuid().ToString("N");
			Prefs.SetString(PrefsKind.clientUid, uid);
			Prefs.Save();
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
		return The.partnerSetup.currentPartnerConfig;
	}
}
