/*
 * Checks that level and offer data load from JSON and write back unchanged, and that partner and
 * setup answers follow the settings they are given.
 */
using System.Linq;
using Boomlagoon.JSON;
using UnityEngine;
using Xunit;

public class LevelDataTests
{
	/// <summary>
	/// The keys are in the order the writer emits them, which the text comparison below needs.
	/// </summary>
	const string Level = """
		{"levelParameters":{"campaign":"FirstCampaign","index":3,"levelType":"Normal"},"numberOfColumns":2,
		"rows":[{"cells":[
			{"isAvalable":true,"isPassable":true,"startItem":"Normal","startColor":"Red1","cellKind":"Jelly1",
			"teleport":{"column":1,"enabled":true},"bonusBooster":"Shuffle","gravity":"Down","generator":"Default"},
			{"isAvalable":true,"startItem":"Chocolate","startColor":"Blue5","cellKind":"Normal","bonusBooster":"None",
			"gravity":"Up","generator":"ForceEnabled","lives":2}]}],
		"freeBoosters":[{"spellKind":"Shuffle","count":1}],"star1Score":100,"star2Score":200,"star3Score":300,"timeLimit":60,
		"winTarget":{"WinCondition":"Jelly","TargetCandies":[{"itemKind":"Normal","color":"Red1","count":5}]},"race":"None",
		"gates":[{"coord":1,"side":"Right"}],
		"test":{"needScores":50,"moves":[{"combo1":{"y":1},"combo2":{"x":1,"y":1},"waitAfter":0.5}],
		"rows":[{"cells":[{"result":"Item","itemKind":"Normal","lives":2,"cellKind":"Normal"}]}],"timeLimit":30}}
		""";

	static string Write(LevelConfigAbstract level)
	{
		return ((LevelConfig)level).SerializeJson().ToString();
	}

	[Fact]
	public void HandWrittenLevelLoadsThroughSetupAndRoundTripsUnchanged()
	{
		Game.Boot();
		var level = The.setup.DeserializeLevelConfig(Level, new GameObject("Level"));
		var written = Write(level);
		// Parsing and printing the input removes its layout, so the comparison checks keys, values
		// and order; loading the written text again must give the same text.
		Assert.Equal(JsonObject.Parse(Level).ToString(), written);
		Assert.Equal(written, Write(The.setup.DeserializeLevelConfig(written, new GameObject("Again"))));

		// 0 stars need 0 points, and 1 to 3 stars need the star1–star3 scores.
		Assert.Equal(new[] { 0, 100, 200, 300 }, Enumerable.Range(0, 4).Select(level.GetNeededScoreFor));
		Assert.Equal(WinCondition.Jelly, level.WinCondition);
		Assert.Equal("Clear all the jelly and score 100 points", level.GetTargetText());
		Assert.Equal("Clear the jelly", level.GetShortTargetText());
		Assert.Equal(60, level.GetTimeLimit());
		// A Cyrillic string must come back unchanged from encoding and decoding.
		Assert.Equal("Ключ", Utils.DecodeEncodedNonAsciiCharacters(Utils.EncodeNonAsciiCharacters("Ключ")));
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void OfferWithTwoRewardsRoundTripsAndAnUnknownPurchaseIsLogged()
	{
		UnityHost.Reset();
		const string offer = """{"_t":"OfferData","chance":40,"originProductId":"no_ads","targetProductId":"premium_account","rewards":[{"_t":"Reward","type":"LIFE","amount":5,"spellKind":"None","artifactKind":"None"},{"_t":"Reward","type":"LIFE","spellKind":"None","artifactKind":"None","hours":24}],"imageUrl":"offer.png"}""";
		Assert.Equal(offer, OfferData.Deserialize(offer).Serialize());
		Assert.Empty(UnityHost.errors);

		// An unknown origin product becomes None and logs exactly one error, while the target
		// product is still read.
		var unknown = OfferData.Deserialize(offer.Replace("no_ads", "no_such_offer"));
		Assert.Equal(PurchaseKind.None, unknown.originProductId);
		Assert.Equal(PurchaseKind.premium_account, unknown.targetProductId);
		Assert.Single(UnityHost.errors);
	}

	[Fact]
	public void SettingsNamingVkPickTheVkPartnerAndItsPrices()
	{
		UnityHost.Reset();
		// UnityHost.Reset does not touch projectConfig, so each PartnerSetup reads whatever was
		// set just before it; an empty config gives Nopay.
		GlobalSetup.projectConfig = ProjectConfig.DeserializeJson(JsonObject.Parse("""{"partner":"Vk"}"""));
		var partnerSetup = new PartnerSetup();
		Assert.Equal(PartnerKind.Vk, partnerSetup.partner);
		var price = partnerSetup.currentPartnerConfig.prices[PurchaseKind.purchase_30_rubies];
		Assert.Equal(30, price.amount);
		Assert.Equal(3f, price.price);

		GlobalSetup.projectConfig = ProjectConfig.DeserializeJson(JsonObject.Parse("{}"));
		Assert.Equal(PartnerKind.Nopay, new PartnerSetup().partner);
	}

	[Fact]
	public void SetupRulesFollowTheSettings()
	{
		Game.Boot();
		Assert.Equal(new[] { StatisticsKind.PHP }, The.setup.statisticsKind);
		The.config.featureList.Add("Android: Firebase Plugin");
		// Adding the feature changes statisticsKind without a new boot; removing VIP_ENABLED turns
		// the popup off the same way.
		Assert.Equal(new[] { StatisticsKind.PHP, StatisticsKind.Firebase }, The.setup.statisticsKind);

		Assert.True(The.setup.ShowPremiumAndAdsPopup());
		The.config.flags.Remove(Flag.VIP_ENABLED);
		Assert.False(The.setup.ShowPremiumAndAdsPopup());
	}
}
