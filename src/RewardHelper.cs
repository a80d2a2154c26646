// Gives the player a reward (from a mailbox message).
public static class RewardHelper {
	public static void Process(RewardType type, int amount, SpellKind spellKind, ArtifactKind artifactKind, int hours) {
		switch (type) {
			case RewardType.LIFE:
				Wealth.Add(WealthType.LIVES, amount, TransactionType.LifeGift);
				GuiBase.UpdateResourceListeners(ResourceType.Life, "Reward: " + amount + " lives");
				break;
		}
	}
}
