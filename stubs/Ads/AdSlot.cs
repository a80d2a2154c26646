// Helper of the ad stand-ins (no vendor type): one ad of an SDK; it loads by the next frame and plays over frames (AdFrameRunner counts them).
using System;

internal class AdSlot
{
	/// <summary>Frames an ad takes to load (it is ready at the next frame).</summary>
	private const int LoadFrames = 1;
	/// <summary>Frames a full-screen ad plays before it ends (half a second at 60 frames a second).</summary>
	private const int PlayFrames = 30;

	private bool loading;

	public bool loaded { get; private set; }
	public bool showing { get; private set; }

	/// <summary>Starts loading an ad unless one is loading, loaded or on screen; onLoaded runs once it has loaded.</summary>
	public void Load(Action onLoaded = null)
	{
		if (loading || loaded || showing) {
			return;
		}
		loading = true;
		AdFrameRunner.After(LoadFrames, () => {
			loading = false;
			loaded = true;
			if (onLoaded != null) {
				onLoaded();
			}
		}, () => loading = false);
	}

	/// <summary>Plays the loaded ad; onEnd runs once it has played to the end.</summary>
	public void Play(Action onEnd)
	{
		loaded = false;
		showing = true;
		AdFrameRunner.After(PlayFrames, () => {
			showing = false;
			onEnd();
		}, () => showing = false);
	}
}
