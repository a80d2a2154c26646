/// <summary>
/// Generator override: default behavior, or forced enabled, or forced disabled always.
/// </summary>
public enum GeneratorState {
	Default,
	ForceEnabled,
	ForceDisabled,
}
