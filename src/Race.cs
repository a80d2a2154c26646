/// <summary>
/// Races of the game; Races.RaceMonster maps each one to the MonsterKind of the same name.
/// </summary>
public enum Race {
	None,
}
