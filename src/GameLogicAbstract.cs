/*
 * Holds a game's score fields; each subclass decides how losing reaches onLost.
 */
using System;
using UnityEngine;

public abstract class GameLogicAbstract : MonoBehaviour
{
    public long oldScores;
    public long score;

    public abstract void Lose(LostCondition condition, Action onLost);
}
