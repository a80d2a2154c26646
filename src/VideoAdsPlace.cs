public enum VideoAdsPlace {
	WinLevelAuto,
	LoseLevelAuto,
}
