/*
 * Picks the distribution partner the game runs under and exposes that partner's feature flags and
 * price list. The constructor fills a table from partner kind to PartnerConfig, then calls
 * DetectPartnerKind and passes the result to SetPartner, which stores both the kind and its
 * config. Detection tries three sources in turn: a kind fixed in GlobalSetup.projectConfig, then
 * the page's partner argument when running as a web player, then the runtime platform. A kind with
 * no table entry is still stored as the partner, but its config is the None entry, so code reading
 * currentPartnerConfig sees only the flags that entry sets and no prices of its own.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds one PartnerConfig per known partner kind and tracks which one is active. The active state
/// is the pair partner and currentPartnerConfig. Both are public fields, so anything may overwrite
/// them directly, but only SetPartner keeps them consistent with each other and with the table. An
/// instance is fully set up as soon as its constructor returns. No separate initialisation call is
/// needed before reading currentPartnerConfig.
/// </summary>
public class PartnerSetup
{
	/// <summary>
	/// Lookup table filled once in the constructor and read by SetPartner. It must always contain a
	/// PartnerKind.None entry, because SetPartner indexes that key directly as its fallback. If a
	/// subclass or other code replaces or edits this dictionary and drops None, SetPartner throws
	/// KeyNotFoundException for any kind that is not present. The field is protected and not
	/// readonly, so subclasses can swap or extend the table. Any change must happen before the next
	/// SetPartner call to take effect.
	/// </summary>
	protected Dictionary<PartnerKind, PartnerConfig> partners;

	/// <summary>
	/// Config for the active partner, taken straight from the table entry chosen by SetPartner, or
	/// from the None entry when the partner has no entry of its own. It is never null after
	/// construction, because the constructor always ends with a SetPartner call. Assigning this
	/// field by hand without also setting partner lets the two disagree, since nothing here
	/// re-checks them.
	/// </summary>
	public PartnerConfig currentPartnerConfig;

	/// <summary>
	/// Kind that SetPartner was last given, kept exactly as requested even when the table had no
	/// entry for it. For example, after detection returns PlaystoreAndroid, this field holds
	/// PlaystoreAndroid while currentPartnerConfig holds the None entry. Code that needs to know
	/// whether a dedicated config exists must check the table, not this field.
	/// </summary>
	public PartnerKind partner;

	/// <summary>
	/// Builds the full partner table, then resolves and applies the active partner. The order
	/// matters: SetPartner indexes this.partners, so calling it before the dictionary is assigned
	/// would throw. Detection reads GlobalSetup.projectConfig and Unity's Application state, so
	/// both must be usable when the object is constructed. The collection initializer adds entries
	/// one at a time through Add, so listing the same PartnerKind twice would throw
	/// ArgumentException here and no instance would be created.
	/// </summary>
	public PartnerSetup()
	{
		// Each entry sets only the PartnerConfig members it names. Every other member keeps
		// whatever PartnerConfig itself gives it; for example, None leaves chatDisabled and prices
		// untouched. The prices blocks use a nested collection initializer without new, which
		// calls Add on the collection PartnerConfig already holds, so PartnerConfig must create
		// that collection itself. Partners differ in which purchase kinds they list: some use the
		// _playstore kinds, some add limited_offer rows built through
		// ItemPrice.ConstructWithDiscount, and Unknown, WeChat and UC have no price rows. Price
		// arguments are positional, so editing a row means matching ItemPrice's parameter order.
		this.partners = new Dictionary<PartnerKind, PartnerConfig>
		{
			{
				PartnerKind.None,
				new PartnerConfig
				{
					profilesEnabled = true,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					isFriendsSupported = true
				}
			},
			{
				PartnerKind.Android,
				new PartnerConfig
				{
					localWealth = true,
					profilesEnabled = true,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					isFriendsSupported = true,
					canShare = true,
					canLoginWithFb = true,
					canLoginWithGoogle = true,
					canLoginWithKakao = true,
					partnerShareIcon = "unity",
					partnerCurrencyIcon = "unity",
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(0.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(4.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account_subscription,
							new ItemPrice(2.99f, 0, 0, 2.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_25_rubies,
							new ItemPrice(0.99f, 25, 0, 0.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies,
							new ItemPrice(1.99f, 50, 5, 1.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_120_rubies,
							new ItemPrice(3.99f, 100, 20, 3.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_260_rubies,
							new ItemPrice(7.99f, 200, 60, 7.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies,
							new ItemPrice(19.99f, 500, 200, 19.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies,
							new ItemPrice(39.99f, 1000, 500, 39.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_4000_rubies,
							new ItemPrice(79.99f, 2000, 2000, 79.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.Miniclip,
				new PartnerConfig
				{
					profilesEnabled = true,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					canLoginWithFb = true,
					canShare = true,
					partnerShareIcon = "facebook",
					autoShare = true,
					partnerCurrencyIcon = "xsolla",
					authDisabled = true,
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(1.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(4.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_25_rubies,
							new ItemPrice(0.99f, 25, 0, 0.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies,
							new ItemPrice(1.99f, 50, 5, 1.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_120_rubies,
							new ItemPrice(3.99f, 100, 20, 3.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_260_rubies,
							new ItemPrice(7.99f, 200, 60, 7.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies,
							new ItemPrice(19.99f, 500, 200, 19.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies,
							new ItemPrice(39.99f, 1000, 500, 39.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_4000_rubies,
							new ItemPrice(79.99f, 2000, 2000, 79.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.Electrogen,
				new PartnerConfig
				{
					profilesEnabled = true,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					canShare = true,
					partnerShareIcon = "facebook",
					partnerCurrencyIcon = "xsolla",
					authDisabled = true,
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(1.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(4.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_25_rubies,
							new ItemPrice(0.99f, 25, 0, 0.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies,
							new ItemPrice(1.99f, 50, 5, 1.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_120_rubies,
							new ItemPrice(3.99f, 100, 20, 3.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_260_rubies,
							new ItemPrice(7.99f, 200, 60, 7.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies,
							new ItemPrice(19.99f, 500, 200, 19.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies,
							new ItemPrice(39.99f, 1000, 500, 39.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_4000_rubies,
							new ItemPrice(79.99f, 2000, 2000, 79.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.Inbox,
				new PartnerConfig
				{
					profilesEnabled = true,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					canShare = true,
					partnerShareIcon = "inbox",
					partnerCurrencyIcon = "inbox",
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(1.83f, 0, 0, 2.83f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(2.83f, 0, 0, 2.83f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_30_rubies,
							new ItemPrice(0.37f, 25, 0, 0.37f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies,
							new ItemPrice(0.67f, 50, 5, 0.67f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_120_rubies,
							new ItemPrice(1.41f, 100, 20, 1.41f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_260_rubies,
							new ItemPrice(2.83f, 200, 60, 2.83f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies,
							new ItemPrice(7.11f, 500, 200, 7.11f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies,
							new ItemPrice(14.22f, 1000, 500, 14.22f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.Attractive,
				new PartnerConfig
				{
					profilesEnabled = false,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					isFriendsSupported = true,
					canShare = true,
					partnerShareIcon = "facebook",
					partnerCurrencyIcon = "facebook",
					autoShare = false,
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(1.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(4.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_25_rubies,
							new ItemPrice(0.99f, 25, 0, 0.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies,
							new ItemPrice(1.99f, 50, 5, 1.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_120_rubies,
							new ItemPrice(3.99f, 100, 20, 3.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_260_rubies,
							new ItemPrice(7.99f, 200, 60, 7.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies,
							new ItemPrice(19.99f, 500, 200, 19.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies,
							new ItemPrice(39.99f, 1000, 500, 39.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_4000_rubies,
							new ItemPrice(79.99f, 2000, 2000, 79.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.Gameninja,
				new PartnerConfig
				{
					profilesEnabled = true,
					keyOptionsEnabled = true,
					localWealth = true,
					canLoginWithFb = true,
					canLoginWithGoogle = false,
					canLoginWithOk = false,
					partnerShareIcon = "facebook",
					autoShare = false,
					canShare = false,
					authDisabled = false,
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(0.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(4.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_25_rubies_playstore,
							new ItemPrice(0.99f, 25, 0, 0.99f, 0, false, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies_playstore,
							new ItemPrice(1.99f, 50, 5, 1.99f, 0, false, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_120_rubies_playstore,
							new ItemPrice(3.99f, 100, 20, 3.99f, 0, false, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_260_rubies_playstore,
							new ItemPrice(7.99f, 200, 60, 7.99f, 0, false, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies_playstore,
							new ItemPrice(19.99f, 500, 200, 19.99f, 0, false, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies_playstore,
							new ItemPrice(39.99f, 1000, 500, 39.99f, 0, false, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_4000_rubies_playstore,
							new ItemPrice(79.99f, 2000, 2000, 79.99f, 0, false, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.limited_offer_n1,
							ItemPrice.ConstructWithDiscount(1.99f, 550, 0, 1.99f, 90, 0, true, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.limited_offer_n2,
							ItemPrice.ConstructWithDiscount(3.99f, 600, 0, 3.99f, 80, 0, true, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.limited_offer_n3,
							ItemPrice.ConstructWithDiscount(4.99f, 110, 0, 1.99f, 50, 0, true, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.limited_offer_s1,
							ItemPrice.ConstructWithDiscount(7.99f, 520, 0, 7.99f, 50, 0, true, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.limited_offer_s2,
							ItemPrice.ConstructWithDiscount(19.99f, 1170, 0, 19.99f, 40, 0, true, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.limited_offer_s3,
							ItemPrice.ConstructWithDiscount(39.99f, 2145, 0, 39.99f, 30, 0, true, true, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.Vkontakte,
				new PartnerConfig
				{
					profilesEnabled = false,
					keyOptionsEnabled = true,
					fullMultiplayer = false,
					multiplayerDisabled = false,
					isFriendsSupported = true,
					canShare = true,
					partnerShareIcon = "odnoklassniki",
					partnerCurrencyIcon = "odnoklassniki",
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(99f, 0, 0, 6.63f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(199f, 0, 0, 6.63f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_15_rubies,
							new ItemPrice(15f, 15, 0, 0.5f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_30_rubies,
							new ItemPrice(30f, 30, 0, 1f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies,
							new ItemPrice(50f, 50, 5, 1.66f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_120_rubies,
							new ItemPrice(100f, 100, 20, 3.33f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_260_rubies,
							new ItemPrice(200f, 200, 60, 6.66f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies,
							new ItemPrice(500f, 500, 200, 16.66f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies,
							new ItemPrice(1000f, 1000, 500, 33.33f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.Vk,
				new PartnerConfig
				{
					profilesEnabled = false,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					shareImageSize = ShareImageSize.Standart,
					isFriendsSupported = true,
					canShare = true,
					partnerShareIcon = "vkontakte",
					partnerCurrencyIcon = "vkontakte",
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(9f, 0, 0, 4.43f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(19f, 0, 0, 4.43f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_30_rubies,
							new ItemPrice(3f, 30, 0, 0.7f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies,
							new ItemPrice(5f, 50, 5, 1.16f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_120_rubies,
							new ItemPrice(10f, 100, 20, 2.32f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_260_rubies,
							new ItemPrice(20f, 200, 60, 4.64f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies,
							new ItemPrice(50f, 500, 200, 11.6f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies,
							new ItemPrice(100f, 1000, 500, 23.2f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.Draugiem,
				new PartnerConfig
				{
					profilesEnabled = false,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					isFriendsSupported = true,
					canShare = true,
					partnerShareIcon = "draugiem",
					partnerCurrencyIcon = "draugiemcoin",
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(0.99f, 0, 0, 4f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(2f, 0, 0, 4f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_25_rubies,
							new ItemPrice(0.39f, 30, 0, 0.72f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies,
							new ItemPrice(0.75f, 50, 5, 1.5f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_120_rubies,
							new ItemPrice(1.5f, 100, 20, 3f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_260_rubies,
							new ItemPrice(3f, 200, 60, 6f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.Kongregate,
				new PartnerConfig
				{
					profilesEnabled = false,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					isFriendsSupported = true,
					canShare = true,
					partnerShareIcon = "kongregate",
					partnerCurrencyIcon = "kongregate",
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(20f, 0, 0, 5f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(50f, 0, 0, 5f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_30_rubies,
							new ItemPrice(30f, 30, 0, 3f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies,
							new ItemPrice(50f, 50, 5, 5f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_120_rubies,
							new ItemPrice(100f, 100, 20, 10f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_260_rubies,
							new ItemPrice(200f, 200, 60, 20f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies,
							new ItemPrice(500f, 500, 200, 50f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies,
							new ItemPrice(1000f, 1000, 500, 100f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.Toomky,
				new PartnerConfig
				{
					profilesEnabled = true,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(1.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(4.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_25_rubies,
							new ItemPrice(0.99f, 25, 0, 0.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies,
							new ItemPrice(1.99f, 50, 5, 1.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_120_rubies,
							new ItemPrice(3.99f, 100, 20, 3.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_260_rubies,
							new ItemPrice(7.99f, 200, 60, 7.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies,
							new ItemPrice(19.99f, 500, 200, 19.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies,
							new ItemPrice(39.99f, 1000, 500, 39.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_4000_rubies,
							new ItemPrice(79.99f, 2000, 2000, 79.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.MacOS_AppStore,
				new PartnerConfig
				{
					profilesEnabled = false,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = true,
					chatDisabled = true,
					realMoneyPurchaseDisabled = true,
					authDisabled = false,
					prices = 
					{
						{
							PurchaseKind.purchase_30_rubies,
							new ItemPrice(60000f, 25, 0, 0f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies,
							new ItemPrice(100000f, 50, 5, 0f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_120_rubies,
							new ItemPrice(200000f, 100, 20, 0f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_260_rubies,
							new ItemPrice(400000f, 200, 60, 0f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies,
							new ItemPrice(1000000f, 500, 200, 0f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies,
							new ItemPrice(2000000f, 1000, 500, 0f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.tcReborn,
				new PartnerConfig
				{
					profilesEnabled = false,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					chatDisabled = false,
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(1.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(4.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_25_rubies,
							new ItemPrice(0.99f, 25, 0, 0.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies,
							new ItemPrice(1.99f, 50, 5, 1.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_120_rubies,
							new ItemPrice(3.99f, 100, 20, 3.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_260_rubies,
							new ItemPrice(7.99f, 200, 60, 7.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies,
							new ItemPrice(19.99f, 500, 200, 19.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies,
							new ItemPrice(39.99f, 1000, 500, 39.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_4000_rubies,
							new ItemPrice(79.99f, 2000, 2000, 79.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.twFriends,
				new PartnerConfig
				{
					profilesEnabled = true,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					chatDisabled = false,
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(1.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(4.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_25_rubies,
							new ItemPrice(0.99f, 25, 0, 0.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies,
							new ItemPrice(1.99f, 50, 5, 1.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_120_rubies,
							new ItemPrice(3.99f, 100, 20, 3.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_260_rubies,
							new ItemPrice(7.99f, 200, 60, 7.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies,
							new ItemPrice(19.99f, 500, 200, 19.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies,
							new ItemPrice(39.99f, 1000, 500, 39.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_4000_rubies,
							new ItemPrice(79.99f, 2000, 2000, 79.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.Tencent,
				new PartnerConfig
				{
					profilesEnabled = true,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					chatDisabled = false,
					isFriendsSupported = true,
					canShare = true,
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(10f, 0, 0, 3.2f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(20f, 0, 0, 3.2f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_25_rubies,
							new ItemPrice(5f, 25, 0, 0.8f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies,
							new ItemPrice(10f, 50, 5, 1.6f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_350_rubies,
							new ItemPrice(50f, 250, 100, 8f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies,
							new ItemPrice(100f, 500, 200, 16f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies,
							new ItemPrice(200f, 1000, 500, 32f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_4000_rubies,
							new ItemPrice(500f, 2500, 1500, 80f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.MailRu,
				new PartnerConfig
				{
					profilesEnabled = false,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					chatDisabled = false,
					isFriendsSupported = true,
					canShare = true,
					partnerShareIcon = "mailru",
					partnerCurrencyIcon = "mailrucoins",
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(99f, 0, 0, 6.63f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(199f, 0, 0, 6.63f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_30_rubies,
							new ItemPrice(30f, 30, 0, 1f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies,
							new ItemPrice(50f, 50, 5, 1.66f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_120_rubies,
							new ItemPrice(100f, 100, 20, 3.33f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_260_rubies,
							new ItemPrice(200f, 200, 60, 6.66f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies,
							new ItemPrice(500f, 500, 200, 16.66f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies,
							new ItemPrice(1000f, 1000, 500, 33.33f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.AppStoreiOS,
				new PartnerConfig
				{
					profilesEnabled = true,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					chatDisabled = false,
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(1.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(4.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_25_rubies,
							new ItemPrice(0.99f, 25, 0, 0.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies,
							new ItemPrice(1.99f, 50, 5, 1.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_120_rubies,
							new ItemPrice(3.99f, 100, 20, 3.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_260_rubies,
							new ItemPrice(7.99f, 200, 60, 7.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies,
							new ItemPrice(19.99f, 500, 200, 19.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies,
							new ItemPrice(39.99f, 1000, 500, 39.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_4000_rubies,
							new ItemPrice(79.99f, 2000, 2000, 79.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.KakaoGG,
				new PartnerConfig
				{
					localWealth = true,
					profilesEnabled = true,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					chatDisabled = false,
					canLoginWithFb = true,
					canLoginWithGoogle = false,
					canLoginWithOk = false,
					partnerShareIcon = "facebook",
					autoShare = false,
					partnerCurrencyIcon = "googlewallet",
					canShare = false,
					authDisabled = false,
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(0.99f, 0, 0, 4.99f, 0, true, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(4.99f, 0, 0, 4.99f, 0, true, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account_subscription,
							new ItemPrice(2.99f, 0, 0, 2.99f, 0, true, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_25_rubies_playstore,
							new ItemPrice(0.99f, 25, 0, 0.99f, 0, false, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies_playstore,
							new ItemPrice(1.99f, 50, 5, 1.99f, 0, false, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_120_rubies_playstore,
							new ItemPrice(3.99f, 100, 20, 3.99f, 0, false, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_260_rubies_playstore,
							new ItemPrice(7.99f, 200, 60, 7.99f, 0, false, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies_playstore,
							new ItemPrice(19.99f, 500, 200, 19.99f, 0, false, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies_playstore,
							new ItemPrice(39.99f, 1000, 500, 39.99f, 0, false, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_4000_rubies_playstore,
							new ItemPrice(79.99f, 2000, 2000, 79.99f, 0, false, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_24h_unlimitedlives_playstore,
							new ItemPrice(2.99f, 0, 0, 2.99f, 0, true, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_72h_unlimitedlives_playstore,
							new ItemPrice(2.99f, 0, 0, 2.99f, 0, true, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1h_unlimitedlives_playstore,
							new ItemPrice(2.99f, 0, 0, 2.99f, 0, true, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.limited_offer_n1,
							ItemPrice.ConstructWithDiscount(1.99f, 550, 0, 1.99f, 90, 0, true, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.limited_offer_n2,
							ItemPrice.ConstructWithDiscount(3.99f, 600, 0, 3.99f, 80, 0, true, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.limited_offer_n3,
							ItemPrice.ConstructWithDiscount(4.99f, 110, 0, 1.99f, 50, 0, true, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.limited_offer_s1,
							ItemPrice.ConstructWithDiscount(7.99f, 520, 0, 7.99f, 50, 0, true, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.limited_offer_s2,
							ItemPrice.ConstructWithDiscount(19.99f, 1170, 0, 19.99f, 40, 0, true, true, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.limited_offer_s3,
							ItemPrice.ConstructWithDiscount(39.99f, 2145, 0, 39.99f, 30, 0, true, true, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.PiiVisage_Play,
				new PartnerConfig
				{
					profilesEnabled = true,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					chatDisabled = false,
					canLoginWithFb = false,
					canLoginWithGoogle = false,
					canLoginWithOk = false,
					partnerShareIcon = "facebook",
					partnerCurrencyIcon = "googlewallet",
					canShare = false,
					authDisabled = false,
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(1.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(4.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_25_rubies_playstore,
							new ItemPrice(0.99f, 25, 0, 0.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies_playstore,
							new ItemPrice(1.99f, 50, 5, 1.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_120_rubies_playstore,
							new ItemPrice(3.99f, 100, 20, 3.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_260_rubies_playstore,
							new ItemPrice(7.99f, 200, 60, 7.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies_playstore,
							new ItemPrice(19.99f, 500, 200, 19.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies_playstore,
							new ItemPrice(39.99f, 1000, 500, 39.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_4000_rubies_playstore,
							new ItemPrice(79.99f, 2000, 2000, 79.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.PiiVisage_Ok,
				new PartnerConfig
				{
					profilesEnabled = true,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					chatDisabled = false,
					canLoginWithFb = false,
					canLoginWithOk = false,
					partnerShareIcon = "facebook",
					partnerCurrencyIcon = "googlewallet",
					autoShare = true,
					canShare = false,
					authDisabled = false,
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(0.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(4.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_25_rubies_playstore,
							new ItemPrice(0.99f, 25, 0, 0.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies_playstore,
							new ItemPrice(1.99f, 50, 5, 1.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_120_rubies_playstore,
							new ItemPrice(3.99f, 100, 20, 3.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_260_rubies_playstore,
							new ItemPrice(7.99f, 200, 60, 7.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies_playstore,
							new ItemPrice(19.99f, 500, 200, 19.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies_playstore,
							new ItemPrice(39.99f, 1000, 500, 39.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_4000_rubies_playstore,
							new ItemPrice(79.99f, 2000, 2000, 79.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.OkAndroid,
				new PartnerConfig
				{
					profilesEnabled = true,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					chatDisabled = false,
					isFriendsSupported = true,
					canShare = true,
					partnerShareIcon = "odnoklassniki",
					partnerCurrencyIcon = "odnoklassniki",
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(1.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(4.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_25_rubies,
							new ItemPrice(0.99f, 25, 0, 0.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies,
							new ItemPrice(1.99f, 50, 5, 1.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_120_rubies,
							new ItemPrice(3.99f, 100, 20, 3.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_260_rubies,
							new ItemPrice(7.99f, 200, 60, 7.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies,
							new ItemPrice(19.99f, 500, 200, 19.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies,
							new ItemPrice(39.99f, 1000, 500, 39.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_4000_rubies,
							new ItemPrice(79.99f, 2000, 2000, 79.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.Unknown,
				new PartnerConfig
				{
					profilesEnabled = true,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					chatDisabled = false
				}
			},
			{
				PartnerKind.WeChat,
				new PartnerConfig
				{
					profilesEnabled = true,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					chatDisabled = false,
					canShare = true
				}
			},
			{
				PartnerKind.TaptapChina,
				new PartnerConfig
				{
					profilesEnabled = true,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					chatDisabled = false,
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(10f, 0, 0, 3.2f, 1, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(20f, 0, 0, 3.2f, 1, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_25_rubies,
							new ItemPrice(5f, 25, 0, 0.8f, 2, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies,
							new ItemPrice(10f, 50, 5, 1.6f, 3, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_350_rubies,
							new ItemPrice(50f, 250, 100, 8f, 4, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies,
							new ItemPrice(100f, 500, 200, 16f, 5, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies,
							new ItemPrice(200f, 1000, 500, 32f, 6, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_4000_rubies,
							new ItemPrice(500f, 2500, 1500, 80f, 7, false, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.MaxGames,
				new PartnerConfig
				{
					profilesEnabled = true,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					chatDisabled = false,
					partnerShareIcon = "facebook",
					partnerCurrencyIcon = "amazon",
					canShare = false,
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(1.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(4.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_25_rubies,
							new ItemPrice(0.99f, 25, 0, 0.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies,
							new ItemPrice(1.99f, 50, 5, 1.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_120_rubies,
							new ItemPrice(3.99f, 100, 20, 3.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_260_rubies,
							new ItemPrice(7.99f, 200, 60, 7.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies,
							new ItemPrice(19.99f, 500, 200, 19.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies,
							new ItemPrice(39.99f, 1000, 500, 39.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_4000_rubies,
							new ItemPrice(79.99f, 2000, 2000, 79.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.UC,
				new PartnerConfig
				{
					profilesEnabled = true,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					chatDisabled = false
				}
			},
			{
				PartnerKind.Miniplay,
				new PartnerConfig
				{
					profilesEnabled = false,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					chatDisabled = false,
					isFriendsSupported = true,
					canShare = true,
					autoShare = true,
					partnerShareIcon = "miniplay",
					partnerCurrencyIcon = "minicoin",
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(200f, 0, 0, 5f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(500f, 0, 0, 5f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_25_rubies,
							new ItemPrice(125f, 25, 0, 1.25f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies,
							new ItemPrice(250f, 50, 5, 2.5f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_120_rubies,
							new ItemPrice(500f, 100, 20, 5f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_260_rubies,
							new ItemPrice(1000f, 200, 60, 10f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies,
							new ItemPrice(2500f, 500, 200, 25f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies,
							new ItemPrice(5000f, 1000, 500, 50f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_4000_rubies,
							new ItemPrice(10000f, 2000, 2000, 100f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.OneRing,
				new PartnerConfig
				{
					profilesEnabled = true,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					chatDisabled = false,
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(1.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(4.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_25_rubies,
							new ItemPrice(0.99f, 25, 0, 0.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies,
							new ItemPrice(1.99f, 50, 5, 1.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_120_rubies,
							new ItemPrice(3.99f, 100, 20, 3.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_260_rubies,
							new ItemPrice(7.99f, 200, 60, 7.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies,
							new ItemPrice(19.99f, 500, 200, 19.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies,
							new ItemPrice(39.99f, 1000, 500, 39.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_4000_rubies,
							new ItemPrice(79.99f, 2000, 2000, 79.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.TaptapGlobal,
				new PartnerConfig
				{
					profilesEnabled = true,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					chatDisabled = false,
					authDisabled = true,
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(10f, 0, 0, 3.2f, 1, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(20f, 0, 0, 3.2f, 1, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_25_rubies,
							new ItemPrice(5f, 25, 0, 0.8f, 2, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies,
							new ItemPrice(10f, 50, 5, 1.6f, 3, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_350_rubies,
							new ItemPrice(50f, 250, 100, 8f, 4, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies,
							new ItemPrice(100f, 500, 200, 16f, 5, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies,
							new ItemPrice(200f, 1000, 500, 32f, 6, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_4000_rubies,
							new ItemPrice(500f, 2500, 1500, 80f, 7, false, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.Ok,
				new PartnerConfig
				{
					localWealth = false,
					isFriendsSupported = true,
					profilesEnabled = true,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					chatDisabled = false,
					canLoginWithFb = false,
					canLoginWithGoogle = false,
					canLoginWithOk = false,
					partnerShareIcon = "kakao",
					partnerCurrencyIcon = "googlewallet",
					autoShare = false,
					canShare = true,
					authDisabled = false,
					pingDelay = 5f,
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(0.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(4.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_25_rubies_playstore,
							new ItemPrice(2200f, 50, 0, 0.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies_playstore,
							ItemPrice.ConstructWithDiscount(5500f, 130, 0, 1.99f, 4, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_120_rubies_playstore,
							ItemPrice.ConstructWithDiscount(11000f, 270, 0, 3.99f, 7, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_260_rubies_playstore,
							ItemPrice.ConstructWithDiscount(22000f, 570, 0, 7.99f, 12, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies_playstore,
							ItemPrice.ConstructWithDiscount(55000f, 1550, 0, 19.99f, 19, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies_playstore,
							ItemPrice.ConstructWithDiscount(99000f, 3000, 0, 39.99f, 25, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.limited_offer_n1,
							ItemPrice.ConstructWithDiscount(1100f, 250, 0, 39.99f, 25, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.limited_offer_n2,
							ItemPrice.ConstructWithDiscount(2200f, 250, 0, 39.99f, 25, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.limited_offer_s1,
							ItemPrice.ConstructWithDiscount(3300f, 150, 0, 39.99f, 25, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.limited_offer_s2,
							ItemPrice.ConstructWithDiscount(6600f, 250, 0, 39.99f, 25, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.limited_offer_s3,
							ItemPrice.ConstructWithDiscount(15400f, 500, 0, 39.99f, 25, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.KakaoTaptap,
				new PartnerConfig
				{
					localWealth = false,
					isFriendsSupported = true,
					profilesEnabled = true,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					canLoginWithKakao = true,
					canLoginWithFb = false,
					canLoginWithGoogle = false,
					canLoginWithOk = false,
					partnerShareIcon = "kakao",
					autoShare = false,
					chatDisabled = false,
					partnerCurrencyIcon = "googlewallet",
					canShare = false,
					authDisabled = false,
					pingDelay = 5f,
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(0.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(4.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_25_rubies_playstore,
							new ItemPrice(2200f, 50, 0, 0.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies_playstore,
							ItemPrice.ConstructWithDiscount(5500f, 130, 0, 1.99f, 4, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_120_rubies_playstore,
							ItemPrice.ConstructWithDiscount(11000f, 270, 0, 3.99f, 7, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_260_rubies_playstore,
							ItemPrice.ConstructWithDiscount(22000f, 570, 0, 7.99f, 12, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies_playstore,
							ItemPrice.ConstructWithDiscount(55000f, 1550, 0, 19.99f, 19, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies_playstore,
							ItemPrice.ConstructWithDiscount(99000f, 3000, 0, 39.99f, 25, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.limited_offer_n1,
							ItemPrice.ConstructWithDiscount(1100f, 250, 0, 39.99f, 25, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.limited_offer_n2,
							ItemPrice.ConstructWithDiscount(2200f, 250, 0, 39.99f, 25, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.limited_offer_s1,
							ItemPrice.ConstructWithDiscount(3300f, 150, 0, 39.99f, 25, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.limited_offer_s2,
							ItemPrice.ConstructWithDiscount(6600f, 250, 0, 39.99f, 25, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.limited_offer_s3,
							ItemPrice.ConstructWithDiscount(15400f, 500, 0, 39.99f, 25, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			},
			{
				PartnerKind.LionStudios,
				new PartnerConfig
				{
					profilesEnabled = true,
					keyOptionsEnabled = true,
					fullMultiplayer = true,
					multiplayerDisabled = false,
					chatDisabled = false,
					canLoginWithFb = false,
					canLoginWithGoogle = false,
					canLoginWithOk = false,
					partnerShareIcon = "facebook",
					canShare = false,
					authDisabled = false,
					prices = 
					{
						{
							PurchaseKind.no_ads,
							new ItemPrice(1.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.premium_account,
							new ItemPrice(4.99f, 0, 0, 4.99f, 0, true, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_25_rubies_playstore,
							new ItemPrice(0.99f, 25, 0, 0.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_55_rubies_playstore,
							new ItemPrice(1.99f, 50, 5, 1.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_120_rubies_playstore,
							new ItemPrice(3.99f, 100, 20, 3.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_260_rubies_playstore,
							new ItemPrice(7.99f, 200, 60, 7.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_700_rubies_playstore,
							new ItemPrice(19.99f, 500, 200, 19.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						},
						{
							PurchaseKind.purchase_1500_rubies_playstore,
							new ItemPrice(39.99f, 1000, 500, 39.99f, 0, false, false, PurchaseType.non_consumable_and_android_purchase)
						}
					}
				}
			}
		};
		// Runs detection once, at construction, so the active partner reflects the environment at
		// that moment. A later change to GlobalSetup.projectConfig or to the page arguments has no
		// effect until someone calls SetPartner again, for instance
		// SetPartner(DetectPartnerKind()) to redo detection, or SetPartner with an explicit kind
		// to override it.
		this.SetPartner(this.DetectPartnerKind());
	}

	/// <summary>
	/// Maps the web page's partner argument to a PartnerKind through an exact string switch. The
	/// match is case-sensitive and ordinal, so "VK" or " vk" does not match "vk" and falls to the
	/// default. The method never fails on odd input: a null or unknown argument lands in the
	/// default branch. Only DetectPartnerKind calls it, and only when Application.isWebPlayer is
	/// true.
	/// </summary>
	private PartnerKind DetectWebPartner()
	{
		// Reads the value named partner through Utils.GetWebArgument. If that returns null, a
		// switch on a null string matches no case label and goes straight to the default branch,
		// so a missing argument yields Ok.
		string webArgument = Utils.GetWebArgument("partner");
		PartnerKind partnerKind;
		// Several kinds produced here have no entry in the partners table: MiniJ, Dalderio,
		// Facebook, Fog, NotDoppler, Moimir and ToomkyGames. For those, SetPartner stores the kind
		// but falls back to the None config. The kinds that do have entries are Inbox, Ok,
		// Kongregate, Vk and Draugiem. The default branch also gives Ok.
		switch (webArgument)
		{
		// Example: an argument of "inbox" gives Inbox. SetPartner then finds a dedicated table
		// entry, which carries its own price rows and share and currency icon names.
		case "inbox":
			partnerKind = PartnerKind.Inbox;
			break;
		// "minij" gives MiniJ, which is not a key in the partners table, so the active config
		// becomes the None entry while partner still reads MiniJ.
		case "minij":
			partnerKind = PartnerKind.MiniJ;
			break;
		// Listing "ok" explicitly returns the same kind as the default branch. Removing this case
		// would not change the result for "ok", but the case documents that the value is
		// recognised rather than unknown.
		case "ok":
			partnerKind = PartnerKind.Ok;
			break;
		// "kongregate" gives Kongregate, which has its own table entry. That entry sets
		// profilesEnabled to false and lists prices from no_ads down to purchase_1500_rubies.
		case "kongregate":
			partnerKind = PartnerKind.Kongregate;
			break;
		// "vk" maps to Vk, not to Vkontakte. Both kinds have separate table entries with different
		// flags and prices, so changing this mapping changes the share icon name, fullMultiplayer
		// and every price the web build shows.
		case "vk":
			partnerKind = PartnerKind.Vk;
			break;
		// "mda" gives Dalderio, which has no table entry, so the None config applies.
		case "mda":
			partnerKind = PartnerKind.Dalderio;
			break;
		// "facebook" gives Facebook, which has no table entry, so the None config applies. Several
		// other partners merely use "facebook" as their partnerShareIcon, and that has no bearing
		// on this mapping.
		case "facebook":
			partnerKind = PartnerKind.Facebook;
			break;
		// "fog" gives Fog, which has no table entry, so the None config applies.
		case "fog":
			partnerKind = PartnerKind.Fog;
			break;
		// "notd" gives NotDoppler, which has no table entry, so the None config applies.
		case "notd":
			partnerKind = PartnerKind.NotDoppler;
			break;
		// "mm" gives Moimir. The table has a MailRu entry but no Moimir key, so this kind resolves
		// to the None config.
		case "mm":
			partnerKind = PartnerKind.Moimir;
			break;
		// "draugiem" gives Draugiem, which has its own entry. That entry lists only six price
		// rows, from no_ads through purchase_260_rubies.
		case "draugiem":
			partnerKind = PartnerKind.Draugiem;
			break;
		// "toomk" gives ToomkyGames. The table is keyed by Toomky, a different enum member, so
		// ContainsKey is false and the None config applies.
		case "toomk":
			partnerKind = PartnerKind.ToomkyGames;
			break;
		// This branch covers null, empty, unknown and differently cased arguments. Because it
		// returns Ok instead of None, an unrecognised web partner still gets the Ok entry's prices
		// and its pingDelay of 5, rather than the bare None config.
		default:
			partnerKind = PartnerKind.Ok;
			break;
		}
		// Logs the argument as received next to the resolved kind. When the argument is null,
		// string concatenation renders it as empty text, so the line ends with "from argument ".
		// That output tells a missing argument apart from an unrecognised one that was also mapped
		// to Ok.
		Debug.Log("Detected web partner = " + partnerKind + " from argument " + webArgument);
		return partnerKind;
	}

	/// <summary>
	/// Resolves the partner kind from three sources in strict priority order, returning at the
	/// first that applies. A non-None projectConfig.partner wins over everything. A web player is
	/// checked next, then Android, iPhone and WP8 by Application.platform, and any other platform
	/// gets Nopay. For example, an Android build whose project config says Gameninja returns
	/// Gameninja, while the same build with None configured returns PlaystoreAndroid.
	/// </summary>
	public PartnerKind DetectPartnerKind()
	{
		// None is the marker for "not fixed in project config", so it can never be forced this
		// way. Setting projectConfig.partner to None always falls through to runtime detection.
		if (GlobalSetup.projectConfig.partner != PartnerKind.None)
		{
			// Returned as is, without checking the table. A configured kind with no entry, such as
			// WindowsPhone, still ends up with the None config via SetPartner.
			return GlobalSetup.projectConfig.partner;
		}
		// Tested before the platform checks, so a web player build is always routed through
		// DetectWebPartner, whatever Application.platform reports.
		if (Application.isWebPlayer)
		{
			return this.DetectWebPartner();
		}
		// PlaystoreAndroid is not a key in the partners table; the table has a separate Android
		// entry. An Android build with no configured partner therefore runs with the None config.
		if (Application.platform == RuntimePlatform.Android)
		{
			return PartnerKind.PlaystoreAndroid;
		}
		// AppStoreiOS has its own table entry, so iPhone builds without a configured partner get
		// that entry's flags and its nine price rows.
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			return PartnerKind.AppStoreiOS;
		}
		// WindowsPhone has no table entry, so this path also resolves to the None config.
		if (Application.platform == RuntimePlatform.WP8Player)
		{
			return PartnerKind.WindowsPhone;
		}
		// Catch-all for desktop, editor and any platform not tested above. Nopay has no table
		// entry, so SetPartner applies the None config while partner reads Nopay.
		return PartnerKind.Nopay;
	}

	/// <summary>
	/// Makes the given kind active. Callers can use it to switch partners at runtime or to override
	/// detection. It never throws for a kind missing from the table, because such kinds fall back
	/// to the None entry. It does throw KeyNotFoundException if that None entry itself has been
	/// removed.
	/// </summary>
	public void SetPartner(PartnerKind partner)
	{
		// Stored before the lookup and without validation, so the field always reflects the
		// request even when the config below comes from the fallback.
		this.partner = partner;
		// ContainsKey followed by the indexer performs two lookups; both see the same dictionary
		// here, since nothing runs between them. Example: SetPartner(PartnerKind.Vk) yields the Vk
		// entry, while SetPartner(PartnerKind.Facebook) finds no key and yields
		// partners[PartnerKind.None]. The result is the same object held in the table, not a new
		// PartnerConfig.
		this.currentPartnerConfig = this.partners.ContainsKey(partner) ? this.partners[partner] : this.partners[PartnerKind.None];
	}
}
