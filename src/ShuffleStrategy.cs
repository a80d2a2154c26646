/*
 * Subclasses set how many deals each reason allows and how the result is animated. Shuffle deals
 * the candies, then waits as a coroutine until the subclass's animation sets shuffleFinished.
 * shuffles counts the calls over the component's life and goes to the animation.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public abstract class ShuffleStrategy : MonoBehaviour
{
    protected bool shuffleFinished;
    private int shuffles;

    protected abstract int GetShuffleLimit(ShuffleReason reason);

    protected abstract void StartShuffleAnimation(Dictionary<CandyObject, Vector3> positionsInitial,
        List<CandyObject> candiesToBeShuffled, List<Cell> cellsToBeFilled, int shuffleTimes, bool somethingToSwap,
        int suffleCount);

    protected virtual void AnimateBoosterButton(ShuffleReason reason)
    {
    }

    protected bool ShouldBestHintBeForced()
    {
        return The.gameLogic.forceBestHint;
    }

    // Deals the movable candies onto their cells again until a move exists or the tries run out, then animates it.
    public IEnumerator Shuffle(ShuffleReason reason)
    {
        var logic = The.gameLogic;
        AnimateBoosterButton(reason);
        // Only cells that can move and hold single-cell candies take part; multi-cell candies stay
        // where they are.
        var cellsToBeFilled = logic.visibleCells.Where(cell => cell.CanMove() && !cell.candy.GetKind().IsMultiCellCandy()).ToList();
        var candies = cellsToBeFilled.Select(cell => cell.candy).ToList();
        // Positions before the deal, so the animation can move each candy from where it was.
        var positionsInitial = candies.ToDictionary(candy => candy, candy => candy.transform.localPosition);
        var tries = 0;
        do
        {
            var left = new List<CandyObject>(candies);
            foreach (var cell in cellsToBeFilled)
            {
                // Each cell draws a random candy from those still left, giving a random
                // permutation of the same candies over the same cells.
                var i = logic.RandomRange(0, left.Count);
                cell.candy = left[i];
                cell.candy.Cell = cell;
                left.RemoveAt(i);
            }
            logic.UpdateHint();
        } while (++tries < GetShuffleLimit(reason) && logic.hint.Count == 0);
        // With no candies there is nothing to animate, so the wait below ends at once; otherwise
        // the subclass must set shuffleFinished.
        shuffleFinished = candies.Count == 0;
        StartShuffleAnimation(positionsInitial, candies, cellsToBeFilled, tries, logic.hint.Count > 0, ++shuffles);
        while (!shuffleFinished)
        {
            yield return null;
        }
    }
}
