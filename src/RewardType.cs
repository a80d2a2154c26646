/// <summary>
/// Reward kinds; LIFE, the one value, is the case RewardHelper.Process handles.
/// </summary>
public enum RewardType {
	LIFE,
}
