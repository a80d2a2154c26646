using System;

// Events of the game's integration with the platform.
public static class IntegrationCallbacks {
	// A life was gained (a gift, a reward, the lives timer).
	public static event Action OnLiveGained;

	internal static void LiveGained() {
		if (OnLiveGained != null) {
			OnLiveGained();
		}
	}
}
