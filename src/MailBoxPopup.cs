/*
 * Mailbox popup that lists the player's mailbox items as buttons, newest first, and lets the
 * player accept the selected items or a single item. Init rebuilds the button list from
 * The.progress.mailbox. It runs on each ShowPopup and again through UpdateResources, the
 * resource-listener callback the popup registers on start. Accepting an item removes it from the
 * stored mailbox and from the list, destroys its button and applies its effect through Process,
 * which dispatches on the gift type. Items that give lives are refused while lives are full.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class MailBoxPopup : IngamePopup, IResourcesListener
{
    public MailBoxButton buttonPrefab;
    public GameObject panel;
    public UIToggle selectAllButton;
    public UIButton acceptButton;
    public GameObject noMessagesObject;
    /// <summary>
    /// Vertical spacing, passed with each button's list index to SetPosition.
    /// </summary>
    public int paddingY = 160;

    private List<MailBoxButton> items = new List<MailBoxButton>();

    public delegate void OnButtonEventHandler(MailboxItem item);
    /// <summary>
    /// Raised by Process for each accepted ITEM_RESPONSE item. It is static, so subscribers hear
    /// accepts from any instance.
    /// </summary>
    public static event OnButtonEventHandler OnItemResponseAccept;

    #region PopupManager integration

    public static bool PopupExists()
    {
        return PopupManager.PopupExists(typeof(MailBoxPopup));
    }

    public static void ShowPopup()
    {
        if (PopupExists())
        {
            var popup = PrefabLibrary.GetPreloadedPopup(typeof(MailBoxPopup)) as MailBoxPopup;
            popup.Init();
            popup.StartAnimation();
        }
        else
            UnityEngine.Debug.LogWarning("MailBoxPopup not found!");
    }
    #endregion

    protected override void ManualOnDestroy()
    {
        RemoveResourceListener();
    }


    protected override void ManualStart()
    {
        AddResourceListener();
    }

    private void Init()
    {
        // The prefab template stays hidden, and only its clones are shown.
        NGUITools.SetActiveSelf(buttonPrefab.gameObject, false);
        if (The.progress.mailbox.Count() > 0)
        {
            int yPos = 0;
            // Buttons from a previous Init are destroyed before rebuilding, so repeated calls do
            // not duplicate rows.
            items.ForEach(button =>
                {
                    NGUITools.Destroy(button.gameObject);
                });
            items = new List<MailBoxButton>();
            // Negating sentTime sorts newest first. For example, times 5 and 9 sort as -9, -5, so
            // the item sent at 9 gets index 0.
            var sortedItems =
                The.progress.mailbox.GetItems()
                    .OrderBy(x => -x.sentTime);
            foreach(var item in sortedItems)
            {
                var button = NGUITools.AddChild(panel, buttonPrefab.gameObject).GetComponent<MailBoxButton>();
                button.SetItem(item);
                button.SetPosition(yPos, paddingY);
                yPos++;
                NGUITools.SetActiveSelf(button.gameObject, true);
                items.Add(button);
            }
            NGUITools.SetActive(noMessagesObject, false);
            UIUtils.SetEnabled(acceptButton, true);
        }
        else
        {
            NGUITools.SetActive(noMessagesObject, true);
            DisableButton();
        }

        // Set replaces any earlier handler, so calling Init again does not register Accept or
        // SelectAll twice.
        EventDelegate.Set(selectAllButton.onChange, SelectAll);
        EventDelegate.Set(acceptButton.onClick, Accept);
    }

    private void SelectAll()
    {
        if (items != null)
        {
            foreach (var item in items)
            {
                item.Selected = selectAllButton.value;
            }
        }
    }

    private void Accept()
    {
        int accepted = 0;
        // Iterates over a copy because accepted gifts are removed from items inside the loop,
        // which would break enumeration of the list itself.
        var giftsList = new List<MailBoxButton>(items);
        bool showError = false;
        foreach (var gift in giftsList)
        {
            var mailItem = gift.GetMailboxItem();
            if (!gift.Selected)
            {
                continue;
            }
            // CanAccept is checked for each gift after earlier gifts were applied, so a life added
            // by one gift can cause a later life gift to be refused.
            if (CanAccept(mailItem))
            {
                The.progress.mailbox.RemoveByMailboxItem(mailItem);
                items.Remove(gift);
                Destroy(gift.gameObject);
                Process(mailItem);
                accepted++;
            }
            else
            {
                showError = true;
            }
        }
        // When any selected gift was refused, the popup stays open with a message. Gifts accepted
        // earlier in the loop are already applied and removed.
        if (showError)
        {
            ConfirmPopup.ShowPopup(Localization.Get("LivesAlreadyFull"), null);
        }
        else
        {
            if (accepted > 0)
            {
                // Sends a Mail update to the resource listeners, a list this popup joined on
                // start.
                GuiBase.UpdateResourceListeners(ResourceType.Mail,"We removed " + accepted + " items in mail box");
            }
            Close();
        }
    }

    protected override void BeforeClose()
    {
        base.BeforeClose();
        RemoveResourceListener();
    }

    public void AcceptSingle(MailBoxButton gift)
    {
        MailboxItem mailItem = gift.GetMailboxItem();
        if (!CanAccept(mailItem))
        {
            SmallItemPopup.ShowPopup(Icons.Warning, Localization.Get("LivesAlreadyFull"));
            return;
        }

        The.progress.mailbox.RemoveByMailboxItem(mailItem);
        items.Remove(gift);
        Destroy(gift.gameObject);
        Process(mailItem);
        int yPos = 0;
        // Re-lays the remaining buttons by their new index, so removed rows leave no gap.
        foreach (var item in items)
        {
            item.SetPosition(yPos, paddingY);
            yPos++;
        }
        GuiBase.UpdateResourceListeners(ResourceType.Mail,"We removed 1 item in mail box");

        if (items.Count <= 0)
        {
            Close();
        }
    }

    void DisableButton()
    {
        UIUtils.SetEnabled(acceptButton, false);
    }

    private bool CanAccept(MailboxItem item)
    {
        // Only LIFE gifts and MESSAGE items carrying a positive LIFE reward are limited by full
        // lives. Every other item can always be accepted.
        if (item.type == GiftType.LIFE)
        {
            return !Wealth.IsLivesFull(false);
        }

        if (item.type == GiftType.MESSAGE)
        {
            if (item.items.Any(
                bonusItem => bonusItem.amount > 0 && bonusItem.type == RewardType.LIFE.ToString()))
            {
                return !Wealth.IsLivesFull(false);
            }
        }
        return true;
    }

    private void Process(MailboxItem item)
    {
        var sender = Friends.GetFriendInfo(item.senderUid);

        var friendInfos = new List<FriendInfo>();

        // Either branch yields a one-element list: the known sender's info, or a FriendInfo
        // holding only the uid when the sender is unknown. An unknown sender is logged as an error
        // unless it is the client itself or the gift is a LIFE gift.
        if (sender == null && item.senderUid != Auth.GetClientUid())
        {
            //If sender is deleted - we need to create him
            if (item.type != GiftType.LIFE)
            {
                UnityEngine.Debug.LogError("Sender does not exist: " + item.senderUid);
            }
            friendInfos.Add(new FriendInfo { uid = item.senderUid });
        }
        else
        {
            if (sender == null)
            {
                friendInfos.Add(new FriendInfo { uid = item.senderUid });
            }
            else
            {
                friendInfos.Add(sender);
            }
        }

        switch (item.type)
        {
            case GiftType.LIFE:
                Wealth.Add(WealthType.LIVES, 1, TransactionType.LifeGift);
                GuiBase.UpdateResourceListeners(ResourceType.Life, "We consumed the life gift");
                break;
            case GiftType.UNLOCK:
                Friends.AcceptGiftRequest(friendInfos, item.id);
                UnityEngine.Debug.Log("Unlock key request accepted");
                break;
            case GiftType.GIFT:
                Friends.AcceptGiftRequest(friendInfos, item.id);
                UnityEngine.Debug.Log("Life request accepted");
                break;
            case GiftType.MESSAGE:
                UnityEngine.Debug.Log("Process message request: give bonuses to user");
                ProcessMessageRewards(item);
                break;
            case GiftType.ITEM_REQUEST:
                UnityEngine.Debug.Log("Item response for " + item.data);
                Friends.AcceptItemRequest(friendInfos, item.id);
                break;
            case GiftType.ITEM_RESPONSE:
                UnityEngine.Debug.Log("Item response for " + item.data);
			    if (OnItemResponseAccept != null)
                    OnItemResponseAccept(item);
                break;
            default:
                UnityEngine.Debug.LogWarning("Mailbox popup doesn't know how to process request: " + item.type);
                break;
        }

        // Expiry is only logged after the item has already been applied, so it does not block
        // processing.
        if (item.Expired())
        {
            UnityEngine.Debug.LogWarning("Item " + item.type + " already expired");
        }
    }

    private void ProcessMessageRewards(MailboxItem item)
    {
        foreach (var bonusItem in item.items)
        {
            // Each reward is processed separately, so an exception from one bad reward type is
            // logged and the remaining rewards are still granted.
            try
            {
                RewardHelper.Process(bonusItem.GetRewardType(), bonusItem.amount, bonusItem.GetSpellKind(),
                    bonusItem.GetArtifactKind(), bonusItem.GetHours());
            }
            catch (Exception)
            {
                UnityEngine.Debug.LogError("Wrong item type:" + bonusItem.type);
            }
        }
    }

    public void RemoveResourceListener()
    {
        GuiBase.RemoveResourceListener(this);
    }

    public void AddResourceListener()
    {
        GuiBase.AddResourceListener(this);
    }

    /// <summary>
    /// Called as the resource-listener callback, rebuilding the list from the stored mailbox.
    /// </summary>
    public void UpdateResources()
    {
        Init();
    }

    public void AnimateListener()
    {
    }

    public ResourceType GetResourceType()
    {
        return ResourceType.Mail;
    }
}
