using UnityEngine;

// The house-ads overlay; instance is the one on screen. A tap on it closes it.
public class VgInterstitialNGUI : MonoBehaviour {
	public static VgInterstitialNGUI instance;

	private void Awake() {
		instance = this;
	}

	private void OnClick() {
		Destroy(gameObject);
	}

	private void OnDestroy() {
		if (instance == this) {
			instance = null;
		}
	}
}
