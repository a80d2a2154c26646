public class ItemPrice
{
	// The price in the partner's own currency.
	public float price;
	// Rubies the item gives, and the bonus rubies on top of them.
	public int amount;
	public int bonus;
	// The price in US dollars (for statistics and comparisons across partners).
	public float usdPrice;
	// Place of the item in the shop's list (0 = the list's own order).
	public int order;
	// Bought once (no ads, premium, limited offers) rather than again and again.
	public bool oneTimePurchase;
	// Sold through the partner's own store entry.
	public bool externalStore;
	public PurchaseType purchaseType;
	// Discount in percent shown on the item (0 = none).
	public int discount;

	public ItemPrice(float price, int amount, int bonus, float usdPrice, int order, bool oneTimePurchase, bool externalStore, PurchaseType purchaseType)
	{
		this.price = price;
		this.amount = amount;
		this.bonus = bonus;
		this.usdPrice = usdPrice;
		this.order = order;
		this.oneTimePurchase = oneTimePurchase;
		this.externalStore = externalStore;
		this.purchaseType = purchaseType;
	}

	public static ItemPrice ConstructWithDiscount(float price, int amount, int bonus, float usdPrice, int discount, int order, bool oneTimePurchase, bool externalStore, PurchaseType purchaseType)
	{
		var result = new ItemPrice(price, amount, bonus, usdPrice, order, oneTimePurchase, externalStore, purchaseType);
		result.discount = discount;
		return result;
	}
}
