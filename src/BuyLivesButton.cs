using UnityEngine;

// Buys lives; knows the popup it sits in.
public class BuyLivesButton : MonoBehaviour {
	protected IngamePopup popup;

	public void SetPopup(IngamePopup popup) {
		this.popup = popup;
	}
}
