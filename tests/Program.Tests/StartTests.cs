/*
 * Boots the game and checks that the shared state on The holds the shipped settings: partner,
 * flags, level price, campaign order, setup type and lobby address.
 */
using Xunit;

public class StartTests
{
	[Fact]
	public void GlobalSetupFillsTheFromTheShippedSettings()
	{
		Game.Boot();

		Assert.Equal(PartnerKind.PlaystoreAndroid, The.partnerSetup.partner);
		Assert.NotNull(The.partnerSetup.currentPartnerConfig);
		Assert.True(The.config.HasFlag(Flag.VIP_ENABLED));
		Assert.False(The.config.HasFlag(Flag.SkipGiftPopups));
		Assert.Equal(10, The.rubySetup.LevelUnlockPrice);
		Assert.Equal(Campaign.SecondCampaign, The.campaignSetup.GetNextCampaign(Campaign.FirstCampaign));
		Assert.IsType<GameSetup>(The.setup);
		Assert.NotNull(The.progress);
		Assert.Equal("localhost", The.setup.LobbyServerAddress);
	}
}
