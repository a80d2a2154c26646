/// <summary>
/// Engagement types with explicit values from 0 to 3, where NONE is zero.
/// </summary>
public enum IAPEngagementType {
	NONE = 0,
	OVERLAY = 1,
	END_CARD = 2,
	AUTOMATIC = 3
}
