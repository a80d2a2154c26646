public enum PrefsKind {
	ShowShortcuts,
	rated,
	rubies,
	lives,
	premiumAccount,
	clientUid,
	signedIn,
}
