/*
 * Drives a level-unlock button whose requirement is a number of keys. Sync is the entry point:
 * after the base class syncs, it wires the buy and ask buttons, decides whether the unlock button
 * can be shown, fills the key count and price labels, and rebuilds a short list of friends with
 * keys. BuyKeys spends rubies, tops the level's keys up to the requirement and unlocks the level;
 * if the rubies can't be spent it opens the ruby shop. The spawned friend entries are kept in
 * friendScores so each Sync can destroy the previous set before building a new one.
 */
using System.Collections.Generic;
using CommonGui;
using CommonLogic;
using CommonLogic.Assets;
using UnityEngine;

public class LevelRequirementsButtonKeys : LevelRequirementsButton
{
    public UILabel keyAmount;
    public UIButton AskKeysButton;

    public UIButton BuyKeysButton;
    public UILabel PriceButton;

    /// <summary>
    /// Template that is cloned for each friend entry; AddFriends deactivates it so only the clones
    /// are visible.
    /// </summary>
    [Required("Musc be inside popup (Can be created from prefab 'FriendSmallTempplate.prefab', that must be removed afterwards)")]
    public FriendButton friendScorePrefab;

    public GameObject friendListPanel;

    public UIGrid ButtonGrid;

    /// <summary>
    /// Clones made by the last AddFriends call, kept so the next call can destroy them.
    /// </summary>
    private List<FriendButton> friendScores = new List<FriendButton>();

    public int maxFriends = 3;

    /// <summary>
    /// Disables the ask button without hiding it, even though the log message says it is hiding.
    /// </summary>
    public override void DisableButton()
    {
        Debug.Log("Hiding:" + AskKeysButton.name, AskKeysButton.gameObject);
        UIUtils.SetEnabled(AskKeysButton, false);
    }

    /// <summary>
    /// Rebuilds the friend list from Friends.ListFriendsKeys, in that order, and stops once the
    /// limit is reached; a missing prefab or panel skips the rebuild with only a warning.
    /// </summary>
    private void AddFriends(int currentKeys, int neededKeys)
    {
        if (friendScorePrefab == null)
        {
            Debug.LogWarning("scorePrefab not set");
            return;
        }
        if (friendListPanel == null)
        {
            Debug.LogWarning("friendListPanel not set");
            return;
        }

        int counter = 0;
        int limit = maxFriends;
        // While keys are still missing, one slot fewer is used: with maxFriends 3, currentKeys 1
        // and neededKeys 3 the limit becomes 2.
        if (currentKeys < neededKeys)
        {
            limit--;
        }
        Debug.Log("Total friends with keys:" + Friends.ListFriendsKeys());
        Debug.Log("currentKeys:" + currentKeys + " neededKeys:" + neededKeys + " maxFriends:" + maxFriends);
        NGUITools.SetActive(friendScorePrefab.gameObject, false);
        foreach (FriendButton friendScore in friendScores)
        {
            NGUITools.Destroy(friendScore.gameObject);
        }
        friendScores.Clear();

        foreach (FriendInfo friendInfo in Friends.ListFriendsKeys())
        {
            FriendButton newFriendScore = NGUITools.AddChild(friendListPanel, friendScorePrefab.gameObject).GetComponent<FriendButton>();
            NGUITools.SetActive(newFriendScore.gameObject, true);
            newFriendScore.SetFriendInfo(friendInfo);
            friendScores.Add(newFriendScore);
            counter++;

            // The check runs after an entry is added, so at least one friend is shown whenever the
            // list is not empty, even if the limit is 0.
            if (counter >= limit)
            {
                break;
            }
        }
        // The grid is repositioned so that the new children are laid out at once.
        if (ButtonGrid != null)
        {
            ButtonGrid.ForceReposition();
        }
    }

    public override void Sync(LevelConfigAbstract newCurrentLevelConfig)
    {
        // The base call runs first because the code below reads levelRequirements and
        // currentLevelConfig from the base class.
        base.Sync(newCurrentLevelConfig);

        if (BuyKeysButton != null)
        {
            // EventDelegate.Set replaces any existing handler, so calling Sync again doesn't stack
            // click handlers.
            EventDelegate.Set(BuyKeysButton.onClick, BuyKeys);
            // Buying is offered only while the level's full requirements are not yet met.
            if (this.levelRequirements.Fits(newCurrentLevelConfig))
            {
                UIUtils.SetEnabled(BuyKeysButton, false);
            }
            else
            {
                UIUtils.SetEnabled(BuyKeysButton, true);
            }
        }
        if (levelRequirements.IsKeys())
        {
            // Enough keys for this campaign and level means asking is pointless, so the ask button
            // is hidden and the unlock button takes its place.
            if (levelRequirements.FitsKeys(newCurrentLevelConfig.levelParameters.campaign, newCurrentLevelConfig.levelParameters.index))
            {
                if (AskKeysButton != null)
                {
                    NGUITools.SetActive(AskKeysButton.gameObject, false);
                }
                ShowAndEnableUnlockButton();
            }
            else
            {
                if (AskKeysButton != null)
                {
                    EventDelegate.Set(AskKeysButton.onClick, AskKeys);
                }
                // Keys are missing but the overall requirement already fits, so the ask button
                // stays visible but is disabled.
                if (levelRequirements.Fits(newCurrentLevelConfig))
                {
                    DisableButton();
                }
            }
            this.PriceButton.text = GetKeysPrice().ToString();
            int keyAmountCurrent = ProgressLogic.GetKeys(this.currentLevelConfig.levelParameters.campaign, this.currentLevelConfig.levelParameters.index);
            int keyAmountMax = this.levelRequirements.GetKeys();
            // The localized format receives the current keys as {0} and the required keys as {1}.
            this.keyAmount.text = string.Format(Localization.Get("keyAmount"), keyAmountCurrent, keyAmountMax);

            AddFriends(keyAmountCurrent, keyAmountMax);
        }
        else
        {
            HideButton();
        }

    }

    private void AskKeys()
    {
        AskMassKeysPopup.ShowPopup(GiftType.UNLOCK, null);
    }

    /// <summary>
    /// The price is one fixed setting and does not depend on how many keys are still missing.
    /// </summary>
    int GetKeysPrice()
    {
        return The.rubySetup.LevelUnlockPrice;
    }

    private int NeededKeys()
    {
        return ProgressLogic.GetRemainingKeys(this.currentLevelConfig.levelParameters.campaign, this.currentLevelConfig.levelParameters.index);
    }

    void BuyKeys()
    {
        // The rubies are taken first; the remaining key count is read only after that succeeds and
        // is added in full, so the level then meets its key requirement.
        if (Wealth.Consume(WealthType.RUBIES, GetKeysPrice(), TransactionType.ConvertRubiesToKeys))
        {
            ProgressLogic.AddKeys(NeededKeys(), this.currentLevelConfig.levelParameters.campaign,
                this.currentLevelConfig.levelParameters.index);
            UnlockLevel();
        }
        else
        {
            PopupManager.OpenShop(ShopFocusType.Ruby, null);
        }
    }
}
