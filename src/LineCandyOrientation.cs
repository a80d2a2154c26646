/// <summary>
/// Orientation of a line candy: Vertical is zero, Horizontal is one.
/// </summary>
public enum LineCandyOrientation {
	Vertical,
	Horizontal,
}
