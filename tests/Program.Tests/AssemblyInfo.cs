using Xunit;

// The game keeps static state (The, GuiBase, the Unity stand-in's scene): the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
