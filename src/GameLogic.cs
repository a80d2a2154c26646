using System;
using System.Collections.Generic;
using UnityEngine;

public class GameLogic : GameLogicAbstract
{
    public struct XY
    {
        public int x;
        public int y;
    }

    public static XY[] Neighbours4 =
    {
        new XY {x = 0, y = -1},
        new XY {x = 1, y = 0},
        new XY {x = 0, y = 1},
        new XY {x = -1, y = 0},
    };

    public List<Cell> cells = new List<Cell>();
    public List<Cell> visibleCells = new List<Cell>();
    public List<CandyObject> hint = new List<CandyObject>();

    public int minVisibleRow;
    public int maxVisibleRow;

    public int TotalNoOfMovingJellies;

    public bool gameEnded;
    public bool useBoosterAnimations = true;

    public WaterFlowRule waterFlowRule;

    private System.Random random = new System.Random();
    private bool inputBlocked;

    void Awake()
    {
        The.gameLogicAbstract = this;
    }

    public int RandomRange(int min, int max)
    {
        return random.Next(min, max);
    }

    public void SetFixedRandom(int seed)
    {
        random = new System.Random(seed);
    }

    public GameObject AddChild(GameObject prefab, Vector3 localPosition)
    {
        var child = Instantiate(prefab);
        child.transform.SetParent(transform, false);
        child.transform.localPosition = localPosition;
        return child;
    }

    public Vector3 GetGlobalPositionFromLocal(Vector3 local)
    {
        return transform.position + local;
    }

    public void AddScoreNoMult(int score, GameObject source, ColorKind color, bool flag)
    {
        this.score += score;
    }

    public void BlockInput()
    {
        inputBlocked = true;
    }

    public void UnblockInput()
    {
        inputBlocked = false;
    }

    public bool IsChangeling(CandyObject candy)
    {
        return candy != null && candy.GetKind() == ItemKind.NormalWithChangeling;
    }

    // The board's own work (settling, hints, possible moves, water) comes with the board (issues 4 and 5).
    public bool IsReady()
    {
        return false;
    }

    public void CheckPossibleMoves(bool flag)
    {
    }

    public void UpdateHint()
    {
    }

    public void AnimateBoosterPlacement(BoosterButton boosterButton)
    {
    }

    public bool IsAllowedWaterFlow(int x, int y, GravityDirection direction)
    {
        return false;
    }

    public void OnWaterFlood(int x, int y)
    {
    }

    public override void Lose(LostCondition condition, Action onLost)
    {
        gameEnded = true;
        if (onLost != null)
        {
            onLost();
        }
    }
}
