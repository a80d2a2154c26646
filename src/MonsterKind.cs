/// <summary>
/// Monster ranks valued 100 through 103, with None kept at value zero.
/// </summary>
public enum MonsterKind {
	None,

	Apprentice = 100,
	Journeyman = 101,
	Artisan = 102,
	GrandMaster = 103,
}
