// The shop, opened on the goods it is asked to show first.
public class ShopPopup : IngamePopup {
	public ShopFocusType focus;
}
