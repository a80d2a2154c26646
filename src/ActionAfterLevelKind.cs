/// <summary>
/// Chooses where play continues after a level: next level or world map.
/// </summary>
public enum ActionAfterLevelKind {
	NextLevel,
	WorldMap,
}
