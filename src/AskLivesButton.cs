using UnityEngine;

// Asks friends for lives: a tap asks each friend.
public class AskLivesButton : MonoBehaviour {
	private void OnClick() {
		Friends.AskLives();
	}
}
