using UnityEngine;

// The house-ads overlay; instance is the one on screen.
public class VgInterstitialNGUI : MonoBehaviour {
	public static VgInterstitialNGUI instance;

	private void Awake() {
		instance = this;
	}

	private void OnDestroy() {
		if (instance == this) {
			instance = null;
		}
	}
}
