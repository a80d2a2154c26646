// The player's lives and rubies (kept in the progress) and premium account.
public static class Wealth {
	public const int MaxLives = 5;

	public static int Get(WealthType type) {
		Progress progress = (Progress)The.progress;
		return type == WealthType.RUBIES ? progress.rubies : progress.lives;
	}

	public static void Add(WealthType type, int amount, TransactionType transaction) {
		Set(type, Get(type) + amount, transaction);
	}

	// Takes amount away; false (and nothing taken) when there is less.
	public static bool Consume(WealthType type, int amount, TransactionType transaction) {
		int current = Get(type);
		if (current < amount) {
			return false;
		}
		Set(type, current - amount, transaction);
		return true;
	}

	// ignoreUnlimited: unlimited lives (none here yet) do not count as full.
	public static bool IsLivesFull(bool ignoreUnlimited) {
		return Get(WealthType.LIVES) >= MaxLives;
	}

	// Bought with real money: true only after that purchase.
	public static bool IsPremiumAccount() {
		return Prefs.GetInt(PrefsKind.premiumAccount, 0) != 0;
	}

	private static void Set(WealthType type, int value, TransactionType transaction) {
		int old = Get(type);
		Progress progress = (Progress)The.progress;
		if (type == WealthType.RUBIES) {
			progress.rubies = value;
		} else {
			progress.lives = value;
		}
		ProgressLogic.Save();
		if (type == WealthType.RUBIES) {
			GuiBase.UpdateResourceListeners(ResourceType.Ruby, transaction + ": rubies " + value);
		} else {
			GuiBase.UpdateResourceListeners(ResourceType.Life, transaction + ": lives " + value);
			if (value > old) {
				IntegrationCallbacks.LiveGained();
			}
		}
	}
}
