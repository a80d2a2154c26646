/// <summary>
/// Resources a listener can follow; ResourcesListenerSmall reports Life.
/// </summary>
public enum ResourceType {
	Life,
	Mail,
	Ruby,
}
