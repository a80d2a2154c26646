/*
 * Simulates water spreading over the board on a fine grid: each board cell is split into
 * scale×scale sub-cells, each holding a fill level from 0 to 1. ManualStart sizes the grids,
 * including margin cells before and after the playable area, and Add seeds water into a cell. Each
 * ManualUpdate call raises the fill of sub-cells in active front cells from their neighbours,
 * reports fully flooded cells to game logic, and adds the neighbours of any cell that changed to
 * the front. Subclasses draw sub-cell fills through the abstract hooks. A looping sound plays
 * while fills are still rising and fades out once they settle.
 */
using System;
using UnityEngine;


public abstract class WaterFlow : MonoBehaviour
{
    /// <summary>
    /// Each board cell holds 6×6 sub-cells; for example, 8 columns with one margin cell on each
    /// side give width 10 and widthScaled 60.
    /// </summary>
    protected const int scale = 6;
    /// <summary>
    /// Neighbours whose fill is below this value feed nothing, which keeps faint traces from
    /// spreading.
    /// </summary>
    const float sourceLimit = 0.01f; //must be less than 1/scale

    /// <summary>
    /// Multiplies the per-second spread rate computed in ManualUpdate.
    /// </summary>
    private const float floodScale = 10.5f; // WaterSpell

    /// <summary>
    /// The highest game-space row that has fully flooded, updated with Mathf.Max.
    /// </summary>
    internal int maxYfilled; //max water level

    protected int width;
    protected int height;

    protected int widthScaled;
    protected int heightScaled;

    /// <summary>
    /// Both grids are indexed [y, x] in sub-cells. Each update reads only flow and writes rises
    /// into nextFlow, which is copied back at the end, so the spread within one call depends only
    /// on the previous call's values.
    /// </summary>
    private float[,] flow; //cell presentation
    private float[,] nextFlow; //buffer for final
    /// <summary>
    /// These grids are indexed [y, x] over board cells, including margins. Front marks the cells
    /// that get updated; fullFilled marks finished cells, which are skipped from then on.
    /// </summary>
    private bool[,] fullFilled;
    private bool[,] front;

    private Func <int, int, bool> isAvailable;

    internal bool isReady = true; //false if not all fills are 100%

    /// <summary>
    /// Holds the previous isReady value so the sound can react to start and stop transitions.
    /// </summary>
    private bool isReadyPrev;

    private AudioSource audioSource;

    private int beforey = 1;
    private int beforex = 1;


    //fill color in Unity Editor

    protected abstract void FillCellFull(int x, int y);
    protected abstract void FillCellPartially(int x, int y, float t);

    protected abstract void OnFilledBigCell(int i, int j);

    /// <summary>
    /// The margin sizes shift game coordinates: game cell (0, 0) sits at padded cell (beforex1,
    /// beforey1).
    /// </summary>
    public virtual void ManualStart(int columns, int rows, int beforex1, int beforey1, int afterx1, int aftery1,
        Func<int, int, bool> isAvailableCallback)
    {
        beforex = beforex1;
        beforey = beforey1;

        width = beforex + columns + afterx1;
        height = beforey + rows + aftery1;

        widthScaled = width * scale;
        heightScaled = height * scale;
        isAvailable = isAvailableCallback;

        flow = new float[heightScaled, widthScaled];
        nextFlow = new float[heightScaled, widthScaled];
        fullFilled = new bool[height, width];
        front = new bool[height, width];
        maxYfilled = int.MinValue + 1000;
    }

    public void Add(int x, int y, GateSide side)
    {
        // Converts game coordinates to padded grid coordinates.
        x += beforex;
        y += beforey;
        // Marks the cell so that ManualUpdate processes it.
        front[y, x] = true;
        if (side == GateSide.Center)
        {
            // A centre gate fills all 36 sub-cells of the cell at once.
            for (var i = 0; i < scale; ++i)
                for (var j = 0; j < scale; ++j)
                {
                    flow[y * scale + i, x * scale+ j] = 1;
                }
        }
        else
        {
            // Other sides seed one sub-cell at the middle of an edge; with scale 6, Up is sub-row
            // 0 column 3, Right is row 3 column 5, Down is row 5 column 3, and Left is row 3
            // column 0.
            int j = 0;
            int i = 0;
            switch (side)
            {
                case GateSide.Up:
                    j = scale/2;
                    i = 0;
                    break;
                case GateSide.Right:
                    i = scale/2;
                    j = scale - 1;
                    break;
                case GateSide.Down:
                    j = scale/2;
                    i = scale - 1;
                    break;
                case GateSide.Left:
                    i = scale/2;
                    j = 0;
                    break;
            }
            // The seed is written to flow only. It reaches nextFlow, and so survives the copy at
            // the end of the update, only when the next ManualUpdate processes this cell.
            flow[y*scale + i, x*scale+ j] = 1;
        }
    }

    /// <summary>
    /// Takes game coordinates and answers whether the whole board cell is full.
    /// </summary>
    public bool IsFlooded(int x, int y)
    {
        var finalY = y + beforey;
        var finalX = x + beforex;
        return fullFilled[finalY, finalX];
    }

    public virtual void ManualUpdate()
    {
        isReadyPrev = isReady;
        isReady = true;
        for (var big_x = 0; big_x < width; ++big_x)
            for (var big_y = 0; big_y < height; ++big_y)
            {
                var gameX = big_x - beforex;
                var gameY = big_y - beforey;
                // Only front cells that are not yet full and that the isAvailable callback
                // accepts, in game coordinates, are stepped.
                if (!front[big_y, big_x] || fullFilled[big_y, big_x] || !isAvailable(gameX, gameY)) continue;
                var allFilled = true;
                var hasChanges = false;
                for (var i = 0; i < scale; ++i)
                    for (var j = 0; j < scale; ++j)
                    {
                        var x = big_x *scale + i;
                        var y = big_y *scale + j;
                        // The rate ripples with position and time: |sin| lies in 0..1, so adding
                        // 0.35 gives 0.35 to 1.35, which is then multiplied by 10.5 and deltaTime.
                        // At 60 fps a sub-cell gains roughly 0.06 to 0.24 of each neighbour's fill
                        // per update.
                        var alpha = (Math.Abs(Mathf.Sin(x*0.2f + y*0.3f + Time.time)) + 0.35f)*floodScale*Time.deltaTime;
                        var result = flow[y, x];
                        // Permissions are asked of game logic for the whole board cell. When Right
                        // is allowed, the sub-cell draws from its left neighbour; Down draws from
                        // y-1, Left from x+1 and Up from y+1.
                        bool hasRightFlow = The.gameLogic.IsAllowedWaterFlow(gameX, gameY, GravityDirection.Right);
                        if (x > 0 && hasRightFlow)
                        {
                            var left = flow[y, x - 1];
                            if (left >= sourceLimit)
                                result += left*alpha;
                        }
                        bool hasBottomFlow = The.gameLogic.IsAllowedWaterFlow(gameX, gameY, GravityDirection.Down);
                        if (y > 0 && hasBottomFlow)
                        {
                            var down = flow[y - 1, x];
                            if (down >= sourceLimit)
                                result += down*alpha;
                        }
                        bool hasLeftFlow = The.gameLogic.IsAllowedWaterFlow(gameX, gameY, GravityDirection.Left);
                        if (x + 1 < widthScaled && hasLeftFlow)
                        {
                            var right = flow[y, x + 1];
                            if (right >= sourceLimit)
                                result += right*alpha;
                        }
                        bool hasTopFlow = The.gameLogic.IsAllowedWaterFlow(gameX, gameY, GravityDirection.Up);
                        if (y + 1 < heightScaled && hasTopFlow)
                        {
                            var up = flow[y + 1, x];
                            if (up > sourceLimit)
                                result += up*alpha;
                        }
                        // A diagonal neighbour feeds in only when exactly one of its two adjoining
                        // directions is allowed; for example, Down allowed with Left blocked lets
                        // water come from down-right.
                        if (The.gameLogic.waterFlowRule == WaterFlowRule.GravityDiagonal)
                        {
                            if (y > 0 && x + 1 < widthScaled && hasBottomFlow != hasLeftFlow)
                            {
                                var diagonalDownRight = flow[y - 1, x + 1];
                                if (diagonalDownRight >= sourceLimit)
                                    result += diagonalDownRight*alpha;
                            }
                            if (y > 0 && x > 0 && hasBottomFlow != hasRightFlow)
                            {
                                var diagonalDownLeft = flow[y - 1, x - 1];
                                if (diagonalDownLeft >= sourceLimit)
                                    result += diagonalDownLeft*alpha;
                            }
                            if (y + 1 < heightScaled && x + 1 < widthScaled && hasTopFlow != hasLeftFlow)
                            {
                                var diagonalUpRight = flow[y + 1, x + 1];
                                if (diagonalUpRight >= sourceLimit)
                                    result += diagonalUpRight*alpha;
                            }
                            if (y + 1 < heightScaled && x > 0 && hasTopFlow != hasRightFlow)
                            {
                                var diagonalUpLeft = flow[y + 1, x - 1];
                                if (diagonalUpLeft >= sourceLimit)
                                    result += diagonalUpLeft*alpha;
                            }
                        }
                        // Contributions from several neighbours can push the sum past 1.
                        result = Mathf.Clamp01(result);
                        var earlier = nextFlow[y, x];
                        // Only rises larger than 0.0001 count, and nextFlow keeps the highest
                        // value, so a fill never drops.
                        if (earlier + 0.0001f < result)
                        {
                            hasChanges = true;
                            isReady = false;
                            nextFlow[y, x] = result;
                            // FillCellFull runs once, when a sub-cell crosses to full; every
                            // smaller rise goes to FillCellPartially instead.
                            if (earlier < 1 - 0.0001f && result >= 1 - 0.0001f)
                                FillCellFull(x, y);
                            else if (result > 0.0001f)
                                FillCellPartially(x, y, result);
                        }
                        if (result < 1 - 0.0001f)
                            allFilled = false;
                    }
                // Game logic is told about the flooded cell in game coordinates, while the
                // subclass hook gets padded coordinates.
                if (allFilled && !fullFilled[big_y, big_x])
                {
                    fullFilled[big_y, big_x] = true;
                    The.gameLogic.OnWaterFlood(big_x - beforex, gameY);
                    OnFilledBigCell(big_x, big_y);
                    maxYfilled = Mathf.Max(maxYfilled, gameY);
                }
                // The front grows to the four padded neighbours only when this cell rose during
                // this update.
                if (hasChanges)
                {
                    if (big_y > 0)
                        front[big_y - 1, big_x] = true;
                    if (big_x > 0)
                        front[big_y, big_x - 1] = true;
                    if (big_y + 1 < height)
                        front[big_y + 1, big_x] = true;
                    if (big_x + 1 < width)
                        front[big_y, big_x + 1] = true;
                }
            }

        // The copy lets the next call build on this call's results.
        for (var i = 0; i < widthScaled; ++i)
            for (var j = 0; j < heightScaled; ++j)
                flow[j, i] = nextFlow[j, i];

        // The AudioSource is created on the first update that reaches this point.
        if (audioSource == null)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
        }

        // Moving from settled to rising starts the loop; moving from rising to settled fades it
        // out over 0.7 s.
        if (!isReady && isReadyPrev)
        {
            SoundUtils.PlaySoundLoop(audioSource,
                SoundFxManager.instance.waterStartToFlow, 1);
        }
        else if (isReady && !isReadyPrev)
        {
            audioSource.loop = false;
            StartCoroutine(SoundUtils.FadeOutStopLoop(audioSource, 0.7f));
        }
    }
}
