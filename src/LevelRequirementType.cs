/// <summary>
/// Requirement types grouped as None, the Or and And entries, then specific conditions such as Vip,
/// Time, Keys, Ruby, Stars and Artifact.
/// </summary>
public enum LevelRequirementType {
	None,
	Or,
	And,

	Vip,
	Friends,

	Time,
	Keys,
	Ruby,
	Stars,
	Artifact,
}
