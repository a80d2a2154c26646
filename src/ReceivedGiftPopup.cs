/*
 * Shows a received gift with the sender's photo and name, a count of other pending gifts of the
 * same type, and a description that depends on whether the player can still take more. SetGift
 * runs first: it fills giftResponse, giftsFromOtherFriends and friendInfos, which SetFriendInfo
 * then reads to build the title and the gift-back button. When gifts can be sent now, the
 * gift-back button replaces the close button; it sends to the sender and the other known senders,
 * then closes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ReceivedGiftPopup : IngamePopup
{
    public UISprite Loading;
    public UITexture PhotoTexture;
    public UILabel FriendNameLabel;
    public UILabel FriendSurenameLabel;
    public UILabel FriendFullNameLabel;
    public UILabel PopupName;
    public UILabel PopupDescr;
    public UIButton GiftBackButton;

    private FriendInfo friendInfo;
    /// <summary>
    /// Number of other gifts in currentGifts with the same type and a different id; it counts
    /// unresolved senders too, so it can exceed friendInfos.Count.
    /// </summary>
    private int giftsFromOtherFriends = 0;
    private GiftResponse giftResponse;
    /// <summary>
    /// Resolved senders of those other gifts, used as extra recipients when gifting back; cleared
    /// on each SetGift.
    /// </summary>
    private List<FriendInfo> friendInfos = new List<FriendInfo>();

    public static void ShowPopup(GiftResponse giftResponse, List<GiftResponse> currentGifts, GiftType giftType, Action onClose = null)
    {
        // A wrong type is only logged; the popup is still shown.
        if (giftType != GiftType.LIFE) {
			Debug.LogError("Wrong gift type!=GiftType.LIFE" + giftResponse);
		}
        // No PopupExists check happens here, unlike in the key variant.
        ReceivedGiftPopup popup = PrefabLibrary.GetPreloadedPopup(typeof(ReceivedGiftPopup), 0) as ReceivedGiftPopup;
        popup.SetGift(giftResponse, currentGifts);
        popup.onClose = onClose;
        popup.StartAnimation();
    }

    public void SetFriendInfo(FriendInfo newFriendInfo)
    {
        friendInfo = newFriendInfo;
        friendInfo.GetPhoto(Loading.gameObject, PhotoTexture.gameObject, MonsterKind.None, 100, 100);
        if (FriendNameLabel != null)
        {
            FriendNameLabel.text = friendInfo.GetName();
        }
        if (FriendSurenameLabel != null)
        {
            FriendSurenameLabel.text = friendInfo.GetLastName();
        }
        if (FriendFullNameLabel != null)
        {
            FriendFullNameLabel.text = friendInfo.GetFullName();
        }

        string additionalGiftsName = Localization.Get("ReceivedGiftFromAdditional");
        string mainGiftName = Localization.Get("ReceivedGiftFrom");
        // Key gifts switch both title templates to key wording.
        if (giftResponse.type == GiftType.UNLOCK_ACCEPTED) {
			additionalGiftsName = Localization.Get("ReceivedKeyFromAdditional");
			mainGiftName = Localization.Get("ReceivedKeyFrom");
		}
		
        // With two other pending gifts, for example, the additional template gets the full name
        // and 2.
        if (giftsFromOtherFriends > 0)
        {
            PopupName.text = string.Format(additionalGiftsName, friendInfo.GetFullName(), giftsFromOtherFriends);
        }
        else
        {
            PopupName.text = string.Format(mainGiftName, friendInfo.GetFullName());
        }

        // While gifts can be sent, the close button is hidden and gifting back is the way out.
        if (Auth.CanGiftsBeSentNow())
        {
            NGUITools.SetActiveSelf(CloseButton.gameObject, false);
            NGUITools.SetActiveSelf(GiftBackButton.gameObject, true);
            EventDelegate.Set(GiftBackButton.onClick, () =>
            {
                SlowHide(false);
                // Sends only to the sender when there are no other gifts or none of their senders
                // resolved; otherwise the sender is appended to a copy of friendInfos, which is
                // left unchanged. Close runs as the send callback.
                if (giftsFromOtherFriends == 0 || friendInfos == null || 
                        friendInfos.Count == 0)
                {
                    Friends.SendGifts(new List<FriendInfo>{ friendInfo }, Close, null);
                }
                else
                {
                    Friends.SendGifts(new List<FriendInfo>(friendInfos) { friendInfo }, Close, null);
                }
            });
        }
        else
        {
            NGUITools.SetActiveSelf(CloseButton.gameObject, true);
            NGUITools.SetActiveSelf(GiftBackButton.gameObject, false);
        }
    }

    public void SetGift(GiftResponse newGiftResponse, List<GiftResponse> currentGifts)
    {
        giftResponse = newGiftResponse;
        // An empty uid stands in when the response or its uid is null, so the friend lookups below
        // get a string.
        string giftUid = string.Empty;
        if (giftResponse != null && giftResponse.uid != null) {
			giftUid = giftResponse.uid;
        }

        giftsFromOtherFriends = 0;
        friendInfos.Clear();
        foreach (GiftResponse latestGiftResponse in currentGifts)
        {
            // The shown gift is excluded by id and only the same type counts; for example, two
            // other life gifts plus one key gift give 2.
            if (latestGiftResponse.id != giftResponse.id && 
					latestGiftResponse.type == giftResponse.type)
            {
                giftsFromOtherFriends++;
                FriendInfo latestFriend = Friends.GetFriendInfo(latestGiftResponse.uid);
                if (latestFriend != null)
                {
                    friendInfos.Add(latestFriend);
                }
                else
                {
                	Debug.LogError("FriendInfo is null for gift: " + latestGiftResponse.uid +
                    	                ", while adding predefined friends in mass send list!");
                    Debug.Log(latestGiftResponse);
                }
            }
        }

        // An unknown sender gets a placeholder FriendInfo, so the title and gift-back still have a
        // recipient.
        if (Friends.FriendExists(giftUid))
        {
            SetFriendInfo(Friends.GetFriendInfo(giftUid));
        }
        else
        {
            SetFriendInfo(FriendInfo.GetUnknownUser(giftUid));
            Debug.Log("Got gift from unknown friend: " + giftUid);
            Debug.Log("Total friends: " + Friends.GetFriendsCount());
        }

		Debug.Log(giftResponse.type);

        if (giftResponse.type == GiftType.LIFE)
        {
			string descr = string.Empty;
			if (!Wealth.IsLivesFull(false))
			{
				// The count includes the shown gift: with two others the text gets "3 [life]".
				// Full lives show the max text instead.
				descr = string.Format(Localization.Get("ReceivedGiftDescr"), (giftsFromOtherFriends + 1) + " [life]");
			}
			else
			{
				descr = Localization.Get("ReceivedGiftsMaxDescr");
			}

			PopupDescr.text = descr;
        }
        else
        {
            string descr;
            // Keys are judged at the highest unlocked level: any remaining keys give the counted
            // text, otherwise the max text.
            CampaignLevelIndex campaignLevelIndex = ProgressLogic.GetMaxUnlockedLevelAndCampaign();
            if (ProgressLogic.GetRemainingKeys(campaignLevelIndex.campaign, campaignLevelIndex.levelIndex) > 0)
            {
				descr = string.Format(Localization.Get("ReceivedKeysDescr"), (giftsFromOtherFriends + 1) + " [key]");
            }
            else
            {
                descr = Localization.Get("ReceivedKeysMaxDescr");
            }
            PopupDescr.text = descr;
        }

    }
}
