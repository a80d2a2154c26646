/// <summary>
/// Icon size options: Normal is zero, then Big, Small and Font follow.
/// </summary>
public enum IconSize {
	Normal,
	Big,
	Small,
	Font,
}
