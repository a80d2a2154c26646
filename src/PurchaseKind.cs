/// <summary>
/// Product identifiers for purchases, used as keys of PartnerConfig.prices: None, ad removal,
/// premium account, ruby packs of the named sizes (several with playstore variants), unlimited-life
/// periods and limited offers.
/// </summary>
public enum PurchaseKind {
	None,

	no_ads,
	premium_account,
	premium_account_subscription,

	purchase_15_rubies,
	purchase_25_rubies,
	purchase_30_rubies,
	purchase_55_rubies,
	purchase_120_rubies,
	purchase_260_rubies,
	purchase_350_rubies,
	purchase_700_rubies,
	purchase_1500_rubies,
	purchase_4000_rubies,

	purchase_25_rubies_playstore,
	purchase_55_rubies_playstore,
	purchase_120_rubies_playstore,
	purchase_260_rubies_playstore,
	purchase_700_rubies_playstore,
	purchase_1500_rubies_playstore,
	purchase_4000_rubies_playstore,

	purchase_1h_unlimitedlives_playstore,
	purchase_24h_unlimitedlives_playstore,
	purchase_72h_unlimitedlives_playstore,

	limited_offer_n1,
	limited_offer_n2,
	limited_offer_n3,
	limited_offer_s1,
	limited_offer_s2,
	limited_offer_s3,
}
