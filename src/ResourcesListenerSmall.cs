using System;
using UnityEngine;

// A small display of a resource (lives) with the timer to the next one; onTimerEnd runs when that timer ends.
public class ResourcesListenerSmall : MonoBehaviour {
	public Action onTimerEnd;
}
