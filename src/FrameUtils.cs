/// <summary>
/// Holds one constant: the number of milliseconds in a second.
/// </summary>
public static class FrameUtils {
	public const int MILISECONDS_IN_SECOND = 1000;
}
