/// <summary>
/// Two kinds of statistics a value can name: PHP and Firebase.
/// </summary>
public enum StatisticsKind {
	PHP,
	Firebase,
}
