/*
 * Holds the score amounts awarded for game events as shared static fields, and a global list of
 * score-threshold actions. These values can be changed at runtime; MovingJelly reads
 * movingJellyKill when it awards its kill.
 */
using System;
using System.Collections.Generic;

public class ScoreAction
{
    public int NeededScores;
    public Action action;
}

public static class ScoresSetup
{
    public const float ResetComboDelay = 1;
    
    /// <summary>
    /// Each entry pairs NeededScores with the callback to run; the list starts empty.
    /// </summary>
    public static List<ScoreAction> ScoreActions = new List<ScoreAction>();
    
    public static int normalCandyKill = 60;
    public static int fantikCandyKill = 540;
    public static int jellyKill = 1000;
    public static int movingJellyKill = 1000;
    public static int cageKill = 300;
    public static int chocolateKill = 20;
    public static int bonusCandyKill = 200;

    public static int lineCandyActivate = 120;
    public static int fantikCandyActivate = 200;
    public static int universalCandyActivate = 200;

    public static int cakeCandyHurt = 1000;
    public static int cakeCandyKill = 10000;

    public static int harvestCandyCollect = 10000;
    public static int cremeStateKill = 1000;
    public static int bombStateDefused = 1000;
}
