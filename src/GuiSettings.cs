using UnityEngine;

// GUI prefabs kept in the scene: the progress bar and the star particles.
public class GuiSettings : MonoBehaviour {
	public UIProgressBar smallProgressBarPrefab;
	public GameObject starParticlesPrefab;

	private static GuiSettings instance;

	public static GuiSettings GetInstance() {
		if (instance == null) {
			instance = Object.FindObjectOfType(typeof(GuiSettings)) as GuiSettings;
		}
		return instance;
	}

	public static void SpawnStarParticles(GameObject go) {
		GuiSettings settings = GetInstance();
		if (settings != null && settings.starParticlesPrefab != null) {
			NGUITools.AddChild(go, settings.starParticlesPrefab);
		}
	}
}
