using UnityEngine;

namespace Ixty {
	// The Ixty SDK's entry: makes the "IxtyPlugin" object that the Android bridge answers to and hands the SDK out.
	public static class IxtyPlugin {
		public const string GAME_OBJECT_NAME = "IxtyPlugin";

		public static IIxty GetInstance() {
			GameObject plugin = GameObject.Find(GAME_OBJECT_NAME);
			if (plugin == null) {
				plugin = new GameObject(GAME_OBJECT_NAME);
				plugin.AddComponent<IxtySettings>().preserveAcrossScenes = true;
				plugin.AddComponent<Ixty_Android>();
			}
			return plugin.GetComponent<Ixty_Android>();
		}
	}
}
