/*
 * Animates a board shuffle and sets how many shuffle attempts are allowed, plays the booster
 * button animation when the booster caused the shuffle, and may replace some candies with fresh
 * normal ones. Each visible, movable, single-cell candy is placed back at its recorded starting
 * position if it has one, then moves to its cell. When that movement ends it plays its end
 * animation, may be swapped for a normal candy, and raises shuffleFinished.
 */
using System.Collections.Generic;
using UnityEngine;

public class DefaultShuffleStrategy : ShuffleStrategy
{
    protected override void StartShuffleAnimation(Dictionary<CandyObject, Vector3> positionsInitial,
        List<CandyObject> candiesToBeShuffled, List<Cell> cellsToBeFilled, int shuffleTimes, bool somethingToSwap,
        int suffleCount)
    {
        // The movement kind is picked once for all candies: Falling|Shuffle when game logic
        // reports ready, otherwise Best.
        var desynced = The.gameLogic.IsReady();
        foreach (var cell in The.gameLogic.visibleCells)
        {
            var candy = cell.candy;
            if (candy == null || candy.GetKind().IsMultiCellCandy() || !candy.CanMove())
                continue;
            // Candies with no entry in positionsInitial start from wherever they currently are.
            if (positionsInitial.ContainsKey(candy))
                candy.transform.localPosition = positionsInitial[candy];
            candy.TriggerAnimation("ShuffleBegin");
            candy.NormalizePosition(() =>
            {
                candy.TriggerAnimation("ShuffleEnd");
                // && binds tighter than ||, so a changeling is always replaced, while a candy
                // whose ReplaceOnShuffle is true is replaced only when RandomRange(0, 100) returns
                // less than 30.
                if (candy.ReplaceOnShuffle() && The.gameLogic.RandomRange(0, 100) < 30 ||
                    The.gameLogic.IsChangeling(candy))
                {
                    candy.KillSilent(true, false);
                    cell.AddNormalCandy();
                }
                // Every candy's completion callback sets this flag, so it becomes true as soon as
                // the first candy finishes.
                shuffleFinished = true;
            }, desynced
                   ? CandyObject.MovementKind.Falling | CandyObject.MovementKind.Shuffle
                   : CandyObject.MovementKind.Best);
        }
    }

    protected override void AnimateBoosterButton(ShuffleReason reason)
    {
        if (reason.Equals(ShuffleReason.Booster) && The.gameLogic.useBoosterAnimations)
        {
            var boosterButton = BoosterPanel.GetBoosterButton(SpellKind.Shuffle);
            The.gameLogic.AnimateBoosterPlacement(boosterButton);
        }
    }

    protected override int GetShuffleLimit(ShuffleReason reason)
    {
        // Booster shuffles and shuffles after the game has ended get a limit of 1; otherwise the
        // limit is 50 when the best hint must be forced, else 300.
        return reason.Equals(ShuffleReason.Booster) || The.gameLogic.gameEnded
            ? 1
            : ShouldBestHintBeForced() ? 50 : 300;
    }
}
