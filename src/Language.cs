/// <summary>
/// Languages, with None and All as special values ahead of the actual languages.
/// </summary>
public enum Language {
	None,
	All,
	English,
	Russian,
	Chinese,
	Latvian,
	Spanish,
	Japanese,
	Korean,
	Dutch,
	French,
	German,
}
