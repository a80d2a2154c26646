/*
 * Holds the switches and settings a partner build runs with: feature flags, sharing, login
 * providers, a ping delay and a price per purchase kind, all plain public fields the empty
 * constructor leaves at their defaults.
 */
using System.Collections.Generic;

public class PartnerConfig
{
	public bool profilesEnabled;
	public bool keyOptionsEnabled;
	public bool fullMultiplayer;
	public bool multiplayerDisabled;
	public bool isFriendsSupported;
	public bool localWealth;
	public bool chatDisabled;
	public bool authDisabled;
	public bool realMoneyPurchaseDisabled;

	public bool canShare;
	public bool autoShare;
	/// <summary>
	/// Standart is the only ShareImageSize value, so it is the one size any config can hold.
	/// </summary>
	public ShareImageSize shareImageSize = ShareImageSize.Standart;
	public string partnerShareIcon;
	public string partnerCurrencyIcon;

	public bool canLoginWithFb;
	public bool canLoginWithGoogle;
	public bool canLoginWithKakao;
	public bool canLoginWithOk;

	public float pingDelay;

	// Filled by PartnerSetup's collection initializers, which add to this instance.
	public Dictionary<PurchaseKind, ItemPrice> prices = new Dictionary<PurchaseKind, ItemPrice>();

	public PartnerConfig()
	{
	}
}
