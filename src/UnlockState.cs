/// <summary>
/// The states an unlock check can report, locked in three different ways.
/// </summary>
public enum UnlockState {
	Unlocked,
	Locked,
	RequirementsNotMet,
	CampaignLocked,
}
