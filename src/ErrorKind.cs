/// <summary>
/// Severity levels with explicit values rising from Debug at 1 to Fatal at 4.
/// </summary>
public enum ErrorKind {
	None = 0,

	Debug = 1,
	Warning = 2,
	Error = 3,
	Fatal = 4,
}
