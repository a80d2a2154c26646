using UnityEngine;

public class GameGui : MonoBehaviour {
	public static GameGui instance;

	void Awake() {
		instance = this;
	}

	// The in-game GUI (its buttons) comes with the game scene's GUI (issue 5).
	public void DisableGameUI() {
	}

	public void EnableGameUI() {
	}
}
