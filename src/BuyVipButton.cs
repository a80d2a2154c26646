using UnityEngine;

// Buys the VIP (premium) account; knows the popup it sits in.
public class BuyVipButton : MonoBehaviour {
	protected IngamePopup popup;

	public void SetPopup(IngamePopup popup) {
		this.popup = popup;
	}
}
