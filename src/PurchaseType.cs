/// <summary>
/// Purchase categories; non_consumable_and_android_purchase is the only one defined.
/// </summary>
public enum PurchaseType {
	non_consumable_and_android_purchase,
}
