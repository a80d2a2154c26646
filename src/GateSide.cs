/// <summary>
/// Side of a gate: four directions clockwise from Up, plus Center last.
/// </summary>
public enum GateSide {
	Up,
	Right,
	Down,
	Left,
	Center,
}
