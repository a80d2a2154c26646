using UnityEngine;

// Buys the removal of ads; knows the popup it sits in.
public class BuyNoAdsButton : MonoBehaviour {
	protected IngamePopup popup;

	public void SetPopup(IngamePopup popup) {
		this.popup = popup;
	}
}
