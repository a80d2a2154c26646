/// <summary>
/// Coloring mode options, with Default as the zero value of the enum.
/// </summary>
public enum CampaignColorKind {
	Default,
	Shadow,
	Static,
	Reversed,
}
