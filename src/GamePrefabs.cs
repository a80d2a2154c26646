/*
 * Awake stores the component in the static instance, so other code reaches these prefabs.
 */
using UnityEngine;

public class GamePrefabs : MonoBehaviour {
	public static GamePrefabs instance;

	public GameObject jellyParticles;
	public GameObject tutorialFinger;
	public GameObject tutorialBoosterFinger;
	public GameObject tutorialFade;

	void Awake() {
		instance = this;
	}
}
