// Buys the removal of ads; knows the popup it sits in.
public class BuyNoAdsButton : BuyVipButton {
	protected override PurchaseKind GetPurchaseKind() {
		return PurchaseKind.no_ads;
	}
}
