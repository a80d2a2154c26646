using System.Globalization;

public static class LanguageUtils {
	// The game's store page in the player's language.
	public static string GetFullUrlWithLanguage() {
		return "https://play.google.com/store/apps/details?id=" + The.config.bundleID + "&hl=" + CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
	}

	// The word ending that agrees with the gender (empty when it is unknown).
	public static string GetGender(GenderKind gender) {
		switch (gender) {
			case GenderKind.Male:
				return Localization.Get("GenderEndingMale");
			case GenderKind.Female:
				return Localization.Get("GenderEndingFemale");
			default:
				return string.Empty;
		}
	}
}
