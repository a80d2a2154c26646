using System.Collections.Generic;
using UnityEngine;

public abstract class ShuffleStrategy : MonoBehaviour
{
    protected bool shuffleFinished;

    protected abstract int GetShuffleLimit(ShuffleReason reason);

    protected abstract void StartShuffleAnimation(Dictionary<CandyObject, Vector3> positionsInitial,
        List<CandyObject> candiesToBeShuffled, List<Cell> cellsToBeFilled, int shuffleTimes, bool somethingToSwap,
        int suffleCount);

    protected virtual void AnimateBoosterButton(ShuffleReason reason)
    {
    }

    // Whether the shuffle must leave the best move as the hint comes with the board's shuffle (issue 4).
    protected bool ShouldBestHintBeForced()
    {
        return false;
    }
}
