/// <summary>
/// Spells (boosters); LoadLevel makes one booster button per value, None included.
/// </summary>
public enum SpellKind {
	None,
	Shuffle,
}
