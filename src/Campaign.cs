/// <summary>
/// Values are explicit, which matters when casting ints: FourthCampaign is 5, BonusCampaign 100.
/// </summary>
public enum Campaign {
	None = 0,
	FirstCampaign = 1,
	SecondCampaign = 2,
	ThirdCampaign = 3,
	FourthCampaign = 5,
	Update = 6,
	BonusCampaign = 100,
}
