/// <summary>
/// Names the keys of values kept in Prefs; progress holds the save JSON.
/// </summary>
public enum PrefsKind {
	ShowShortcuts,
	rated,
	progress,
	premiumAccount,
	clientUid,
	signedIn,
}
