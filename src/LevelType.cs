/// <summary>
/// Level categories: Normal, Locker or BonusLevel, with Normal as the zero value.
/// </summary>
public enum LevelType {
	Normal,
	Locker,
	BonusLevel,
}
