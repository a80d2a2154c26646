/*
 * Keeps the most recently woken instance in a static field; disabling or enabling the game UI sets
 * every UIButton below it, inactive ones included.
 */
using UnityEngine;

public class GameGui : MonoBehaviour {
	public static GameGui instance;

	void Awake() {
		instance = this;
	}

	public void DisableGameUI() {
		SetButtons(false);
	}

	public void EnableGameUI() {
		SetButtons(true);
	}

	void SetButtons(bool enabled) {
		foreach (var button in GetComponentsInChildren<UIButton>(true)) {
			button.isEnabled = enabled;
		}
	}
}
