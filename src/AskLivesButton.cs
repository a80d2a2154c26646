using UnityEngine;

// Asks friends for lives.
public class AskLivesButton : MonoBehaviour {
}
