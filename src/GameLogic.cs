/*
 * Runs a match-three board. Start turns each available level cell into a Cell with a candy, adds
 * moving jellies and, when the level has gates or water sources, the water, then hands off to the
 * tutorial or the move check. A swap and a shuffle (booster or no moves) run as coroutines that
 * hold busy, so IsReady refuses input meanwhile; they move candies, clear lines through Settle and
 * Fall, and wait in Normalize until no candy is moving. Unless a tutorial is active or a shuffle
 * skips it, CheckPossibleMoves then rebuilds the hint, and an empty hint starts a shuffle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.__Scripts.GuiScripts.Popups;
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
    /// <summary>
    /// Start points this at the cells list itself, so both names refer to the same list.
    /// </summary>
    public List<Cell> visibleCells = new List<Cell>();
    public List<CandyObject> hint = new List<CandyObject>();

    public int minVisibleRow;
    public int maxVisibleRow;

    public int TotalNoOfMovingJellies;

    public bool gameEnded;
    public bool useBoosterAnimations = true;

    public WaterFlowRule waterFlowRule;

    public int moves;
    public int floodedCells;
    public Tutorial tutorial;
    public WaterFlowShader water;
    internal bool forceBestHint;

    private System.Random random = new System.Random();
    private bool inputBlocked;
    /// <summary>
    /// Starts true, so input is refused until Start has built the board.
    /// </summary>
    private bool busy = true;
    /// <summary>
    /// Indexed [row, column]; holes, and columns past a row's own count, stay null.
    /// </summary>
    private Cell[,] board;
    private ShuffleStrategy shuffleStrategy;

    void Awake()
    {
        The.gameLogicAbstract = this;
    }

    // The level's saved best score; the board: a cell with a candy for each available cell of the level, a moving jelly
    // where the level puts one.
    void Start()
    {
        var level = The.level;
        oldScores = ProgressLogic.GetLevelScores(level.levelParameters.campaign, level.levelParameters.index);
        board = new Cell[level.rows.Count, level.numberOfColumns];
        for (var row = 0; row < level.rows.Count; row++)
        {
            for (var column = 0; column < level.rows[row].cells.Count; column++)
            {
                var config = level.rows[row].cells[column];
                if (!config.isAvalable)
                    continue;
                var cell = board[row, column] = new Cell {row = row, column = column, cellConfig = config, cage = config.cage};
                cells.Add(cell);
                // A config colour wins; otherwise RandomColor sees only neighbours already built
                // (left and above), which is enough to keep random colours from completing a line.
                cell.AddNormalCandy(config.startColor);
                if (config.cellKind == CellKind.MovingJelly)
                {
                    cell.movingJelly = (MovingJelly) PlainPrefab.Create(typeof(MovingJelly), gameObject);
                    cell.movingJelly.ManualStart(cell);
                }
            }
        }
        visibleCells = cells;
        maxVisibleRow = level.rows.Count - 1;
        shuffleStrategy = GetComponentInChildren<ShuffleStrategy>();
        waterFlowRule = level.waterFlowRule;
        var sources = cells.Where(cell => cell.cellConfig.startItem == ItemKind.WaterSource).ToList();
        // Without gates or water-source cells, water stays null and Update skips it.
        if (level.gates.Count + sources.Count > 0)
        {
            water = GetComponentInChildren<WaterFlowShader>();
            water.ManualStart(level.numberOfColumns, level.rows.Count, 1, 1, 1, 1, IsWaterAvailable);
            foreach (var gate in level.gates)
            {
                int x, y;
                gate.GetShiftedCoords(level.numberOfColumns, level.rows.Count, 1, 1, out x, out y);
                water.Add(x, y, gate.side);
            }
            foreach (var cell in sources)
                water.Add(cell.column, cell.row, GateSide.Center);
        }
        tutorial = gameObject.AddComponent<Tutorial>();
        // busy clears first so the tutorial and the move check can act; CheckPossibleMoves runs
        // only when CreateTutorial returns false.
        busy = false;
        if (!tutorial.CreateTutorial())
            CheckPossibleMoves(false);
    }

    void Update()
    {
        if (water != null)
            water.ManualUpdate();
    }

    public Cell GetCell(int column, int row)
    {
        // Takes column then row, the reverse of board's index; anything off the grid gives null
        // like a hole, so neighbour lookups need no bounds checks.
        return row >= 0 && column >= 0 && row < board.GetLength(0) && column < board.GetLength(1) ? board[row, column] : null;
    }

    // The player's swap of two neighbouring candies; false when the board does not take it now.
    public bool Swap(Cell from, Cell to)
    {
        // The cells must be side by side: row and column distances sum to 1, so the same cell (0)
        // and a diagonal (2) are refused.
        if (!IsReady() || gameEnded || from == null || to == null || !from.CanMove() || !to.CanMove()
            || Math.Abs(from.row - to.row) + Math.Abs(from.column - to.column) != 1)
            return false;
        StartCoroutine(SwapAnimation(from, to));
        return true;
    }

    IEnumerator SwapAnimation(Cell from, Cell to)
    {
        busy = true;
        Exchange(from, to);
        yield return Normalize(new[] {from.candy, to.candy});
        // If neither end lines up, the swap is undone with the wrong-move sound, busy is released
        // and no move is counted.
        if (!LineAt(from) && !LineAt(to))
        {
            SoundUtils.PlaySound(SoundFxManager.instance.wrongMoveSound, 1);
            Exchange(from, to);
            yield return Normalize(new[] {from.candy, to.candy});
            busy = false;
            yield break;
        }
        moves++;
        yield return Settle();
        MovingJelly.CheckMovingJelly();
        tutorial.CheckNextOnCandyMove();
        busy = false;
        // While the tutorial is active, no move check and no no-moves shuffle runs.
        if (!tutorial.IsActive())
            CheckPossibleMoves(false);
    }

    // The shuffle booster's cast.
    public bool CastSpell(SpellKind spellKind)
    {
        // Only the shuffle spell is handled; the tutorial hears of the cast before the shuffle
        // starts.
        if (!IsReady() || gameEnded || spellKind != SpellKind.Shuffle)
            return false;
        tutorial.CheckNextOnBoosterCast(spellKind);
        StartCoroutine(Shuffle(ShuffleReason.Booster));
        return true;
    }

    IEnumerator Shuffle(ShuffleReason reason)
    {
        busy = true;
        SoundUtils.PlaySound(SoundFxManager.instance.Shuffle, 1);
        yield return shuffleStrategy.Shuffle(reason);
        // Read before settling: a booster shuffle always rechecks moves at the end, a no-moves
        // shuffle only if hint holds candies at this point.
        var dealt = hint.Count > 0 || reason == ShuffleReason.Booster;
        yield return Normalize(cells.Select(cell => cell.candy));
        yield return Settle();
        busy = false;
        if (dealt)
            CheckPossibleMoves(forceBestHint);
    }

    // Lines of three or more die, the candies above fall, new ones fill from the top, until no line is left.
    IEnumerator Settle()
    {
        for (var combo = 0;; combo++)
        {
            // All lined cells are taken before any candy dies, so crossing lines die together;
            // combo counts cascade rounds for the sound.
            var line = cells.Where(LineAt).ToList();
            if (line.Count == 0)
                yield break;
            SoundFxManager.instance.PlayLineBurn(combo);
            foreach (var cell in line)
            {
                var candy = cell.candy;
                if (cell.movingJelly != null)
                    cell.movingJelly.OnCandyKilled();
                SoundCandyManager.instance.PlayOnKill(candy);
                AddScoreNoMult(ScoresSetup.normalCandyKill, candy.gameObject, candy.GetColor(), true);
                // KillSilent empties the cell, so Fall sees the gap.
                candy.KillSilent(false, false);
            }
            yield return Fall();
        }
    }

    IEnumerator Fall()
    {
        var fallen = new List<CandyObject>();
        // Per column, from the bottom row up: survivors keep their order and pack down, holes are
        // passed over, and the top cells get new candies.
        foreach (var column in cells.GroupBy(cell => cell.column))
        {
            var columnCells = column.OrderByDescending(cell => cell.row).ToList();
            var candies = columnCells.Where(cell => cell.candy != null).Select(cell => cell.candy).ToList();
            for (var i = 0; i < columnCells.Count; i++)
            {
                var cell = columnCells[i];
                if (i < candies.Count)
                {
                    cell.candy = candies[i];
                    cell.candy.Cell = cell;
                }
                else
                {
                    cell.AddNormalCandy();
                    // New candies stack above the column's top row t: with 5 cells and 2
                    // survivors, i = 2, 3, 4 start at rows t-1, t-2, t-3, so the lowest empty cell
                    // gets the nearest candy.
                    cell.candy.transform.localPosition =
                        Cell.GetTargetPosition(cell.column, columnCells.Last().row - 1 - i + candies.Count);
                }
                fallen.Add(cell.candy);
            }
        }
        SoundFxManager.instance.PlayCandyDropSound();
        yield return Normalize(fallen);
    }

    IEnumerator Normalize(IEnumerable<CandyObject> candies)
    {
        foreach (var candy in candies)
            candy.NormalizePosition(null, CandyObject.MovementKind.Falling);
        // Waits while any candy on the board is moving, not just the given ones; with none moving
        // it returns without waiting a frame.
        while (cells.Any(cell => cell.candy != null && cell.candy.moving > 0))
            yield return null;
    }

    void Exchange(Cell a, Cell b)
    {
        var candy = a.candy;
        a.candy = b.candy;
        b.candy = candy;
        a.candy.Cell = a;
        b.candy.Cell = b;
    }

    ColorKind ColorAt(int column, int row)
    {
        var cell = GetCell(column, row);
        return cell != null && cell.candy != null ? cell.candy.GetColor() : ColorKind.None;
    }

    int Run(Cell cell, ColorKind color, int dx, int dy)
    {
        var n = 0;
        // Counts cells beyond this one in direction dx, dy whose colour equals color, stopping at
        // the first that differs; off the grid reads as None.
        while (ColorAt(cell.column + dx*(n + 1), cell.row + dy*(n + 1)) == color)
            n++;
        return n;
    }

    bool MakesLine(Cell cell, ColorKind color)
    {
        // Two more of the colour on one axis make three: one left and one right gives 1 + 1 = 2,
        // which is a line.
        return Run(cell, color, -1, 0) + Run(cell, color, 1, 0) >= 2 || Run(cell, color, 0, -1) + Run(cell, color, 0, 1) >= 2;
    }

    bool LineAt(Cell cell)
    {
        var color = ColorAt(cell.column, cell.row);
        return color != ColorKind.None && MakesLine(cell, color);
    }

    // A candy colour that lines up nothing with the cell's neighbours.
    public ColorKind RandomColor(Cell cell)
    {
        ColorKind color;
        // Draws from Green0 to Blue5 inclusive, since Next's upper bound is exclusive, and redraws
        // while the colour would make a line.
        do
            color = (ColorKind) RandomRange((int) ColorKind.Green0, (int) ColorKind.Blue5 + 1);
        while (MakesLine(cell, color));
        return color;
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

    public bool IsReady()
    {
        return !busy && !inputBlocked;
    }

    // Without a possible move the board shuffles.
    public void CheckPossibleMoves(bool forceBestHint)
    {
        this.forceBestHint = forceBestHint;
        UpdateHint();
        // A found move goes to the tutorial's finger check; with none, a shuffle starts only when
        // no coroutine holds busy.
        if (hint.Count > 0)
            tutorial.CheckFinger(hint);
        else if (!busy)
            StartCoroutine(Shuffle(ShuffleReason.NoMoves));
    }

    // The hint: the two candies of a possible move (with forceBestHint, of the move that lines up the most candies).
    public void UpdateHint()
    {
        hint.Clear();
        var best = 0;
        foreach (var cell in cells)
        {
            foreach (var other in new[] {GetCell(cell.column + 1, cell.row), GetCell(cell.column, cell.row + 1)})
            {
                if (other == null || !cell.CanMove() || !other.CanMove())
                    continue;
                Exchange(cell, other);
                // Trial swap in place: a move scores 1 when either end lines up, or, with
                // forceBestHint, the count of lined cells on the whole board; the swap is then
                // undone.
                var lined = LineAt(cell) || LineAt(other) ? forceBestHint ? cells.Count(LineAt) : 1 : 0;
                Exchange(cell, other);
                // Strictly greater, so among equal moves the first in cell order stays the hint.
                if (lined > best)
                {
                    best = lined;
                    hint.Clear();
                    hint.Add(cell.candy);
                    hint.Add(other.candy);
                }
            }
        }
    }

    // A ghost of the booster's button grows over it.
    public void AnimateBoosterPlacement(BoosterButton boosterButton)
    {
        if (boosterButton != null)
            UIUtils.AnimateGhost(boosterButton.gameObject);
    }

    // Water has room on the board's cells and on its gates' cells in the margin.
    bool IsWaterAvailable(int x, int y)
    {
        return GetCell(x, y) != null
               || The.level.gates.Exists(gate => gate.FitCoords(The.level.numberOfColumns, The.level.rows.Count, x, y));
    }

    // Whether water moves in direction in and into the cell at x, y: it has room there (a cell without room never holds
    // water, so none flows out of one) and crosses no wall (a cell's wall stands on its right, its horizontal wall below it).
    public bool IsAllowedWaterFlow(int x, int y, GravityDirection direction)
    {
        var dx = direction == GravityDirection.Right ? 1 : direction == GravityDirection.Left ? -1 : 0;
        var dy = direction == GravityDirection.Down ? 1 : direction == GravityDirection.Up ? -1 : 0;
        // Right into (3, 2) checks cell (2, 2)'s wall, Left into (3, 2) checks (3, 2)'s own, and
        // Down into (3, 2) checks (3, 1)'s horizontal wall.
        var wallCell = GetCell(Math.Min(x, x - dx), Math.Min(y, y - dy));
        return IsWaterAvailable(x, y)
               && (wallCell == null || !(dy == 0 ? wallCell.cellConfig.wall : wallCell.cellConfig.wallHorizontal));
    }

    // The water target counts the board's flooded cells.
    public void OnWaterFlood(int x, int y)
    {
        // Gate cells in the margin take water too, but they are not counted.
        if (GetCell(x, y) != null)
            floodedCells++;
    }

    public override void Lose(LostCondition condition, Action onLost)
    {
        // After this, Swap and CastSpell refuse; onLost runs at once and must not be null.
        gameEnded = true;
        onLost();
    }
}
