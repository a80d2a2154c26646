/// <summary>
/// Why a wealth change happened; Wealth writes its name into the resource listeners' message.
/// </summary>
public enum TransactionType {
	ConvertRubiesToKeys,
	LifeGift,
}
