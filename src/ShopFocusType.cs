/// <summary>
/// What the shop shows first; ShopPopup.focus holds it and Ruby is the one value.
/// </summary>
public enum ShopFocusType {
	Ruby,
}
