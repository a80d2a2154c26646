/// <summary>
/// Kind of game session: dev, campaign, editor, or a random server level.
/// </summary>
public enum GameKind {
	Dev,
	Campaign,
	Editor,
	RandomServerLevel,
}
