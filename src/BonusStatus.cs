/// <summary>
/// Tracks a bonus state: None by default, then Available, then Received.
/// </summary>
public enum BonusStatus {
	None,
	Available,
	Received,
}
