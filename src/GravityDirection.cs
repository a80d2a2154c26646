/// <summary>
/// Gravity directions ordered Down, Right, Up, Left, so the zero default is Down.
/// </summary>
public enum GravityDirection {
	Down,
	Right,
	Up,
	Left,
}
