/// <summary>
/// Gender choice: None is the zero default, then Male and Female follow.
/// </summary>
public enum GenderKind {
	None,
	Male,
	Female,
}
