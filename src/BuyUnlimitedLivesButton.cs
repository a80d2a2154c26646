using UnityEngine;

// Buys unlimited lives for a while; knows the popup it sits in.
public class BuyUnlimitedLivesButton : MonoBehaviour {
	protected IngamePopup popup;

	public void SetPopup(IngamePopup popup) {
		this.popup = popup;
	}
}
