using System;
using UnityEngine;

// A small display of a resource (lives) with the timer to the next one; onTimerEnd runs when that timer ends.
// Its label (on its own object) shows the player's lives, and follows them as a listener of lives while it lives.
public class ResourcesListenerSmall : MonoBehaviour, IResourcesListener {
	public Action onTimerEnd;

	private UILabel label;

	private void Awake() {
		label = GetComponent<UILabel>();
		if (label == null) {
			label = gameObject.AddComponent<UILabel>();
		}
		AddResourceListener();
		UpdateResources();
	}

	private void OnDestroy() {
		RemoveResourceListener();
	}

	public void RemoveResourceListener() {
		GuiBase.RemoveResourceListener(this);
	}

	public void AddResourceListener() {
		GuiBase.AddResourceListener(this);
	}

	public void UpdateResources() {
		label.text = Wealth.Get(WealthType.LIVES).ToString();
	}

	public void AnimateListener() {
	}

	public ResourceType GetResourceType() {
		return ResourceType.Life;
	}
}
