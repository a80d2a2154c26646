using UnityEngine;

// Buys the VIP (premium) account; knows the popup it sits in.
public class BuyVipButton : MonoBehaviour {
	protected IngamePopup popup;

	public void SetPopup(IngamePopup popup) {
		this.popup = popup;
	}

	// NGUI's tap: the purchase goes to the store; once paid the account is premium (no ads) and the popup closes.
	private void OnClick() {
		Billing.Purchase(GetPurchaseKind().ToString(), paid => {
			if (paid) {
				Prefs.SetInt(PrefsKind.premiumAccount, 1);
				Prefs.Save();
				popup.Close();
			}
		});
	}

	protected virtual PurchaseKind GetPurchaseKind() {
		return PurchaseKind.premium_account;
	}
}
