/*
 * Builds a hexagonal grid of balls from LevelData.rows and keeps a map from each cell to the ball
 * in it. Other code places, removes and queries balls through the same map. Cell positions,
 * six-way neighbours and the nearest free cell are all worked out from row and column. Awake must
 * run before other code uses Instance.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lays out the level's balls in rows of a hexagonal grid under "-Meshes/-Ball" and keeps which
/// ball sits in which cell. Even rows hold 11 balls, odd rows 10, shifted by half a ball.
/// </summary>
public class creatorBall : MonoBehaviour
{
    public static creatorBall Instance;
    public GameObject ball;
    public const int Columns = 11;
    public float ballSize = 0.64f;
    public Vector2 topLeft = new Vector2(-3.2f, 5.2f);
    public Transform Balls { get { return transform.Find("-Ball"); } }
    /// <summary>
    /// Keyed by row * 100 + col, so row 3, column 7 is 307. This stays unique because a column is
    /// at most 10. Entries may point at destroyed objects, and Get and AllBalls skip those.
    /// </summary>
    readonly Dictionary<int, GameObject> cells = new Dictionary<int, GameObject>();

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Hex rows pack at about √3/2 of a ball apart: 0.64 * 0.866 ≈ 0.554.
    /// </summary>
    public float RowHeight { get { return ballSize * 0.866f; } }

    public int LastColumn(int row)
    {
        // Even rows end at column 10 (11 balls), odd rows at column 9 (10 balls).
        return row % 2 == 0 ? Columns - 1 : Columns - 2;
    }

    public Vector3 CellPosition(int row, int col)
    {
        // Odd rows shift right by half a ball. With the defaults, row 1, column 0 is at x = -3.2 +
        // 0.32 = -2.88 and y = 5.2 - 0.554 ≈ 4.646.
        return new Vector3(topLeft.x + col * ballSize + (row % 2 == 1 ? ballSize / 2 : 0), topLeft.y - row * RowHeight, 0);
    }

    public void CreateLevel()
    {
        cells.Clear();
        for (int row = 0; row < LevelData.rows.Count; row++)
            for (int col = 0; col < LevelData.rows[row].Length && col <= LastColumn(row); col++)
            {
                // Kind 0 is an empty cell, and any column past LastColumn is ignored.
                int kind = LevelData.rows[row][col];
                if (kind == 0) continue;
                GameObject b = Instantiate(ball, CellPosition(row, col), Quaternion.identity, Balls);
                // Random.Range with ints excludes its maximum, so a random ball gets one of the
                // values 1 to 5.
                BallColor color = kind == (int)BallColor.random ? (BallColor)Random.Range(1, 6) : (BallColor)kind;
                b.GetComponent<ColorBallScript>().SetColor(color);
                b.GetComponent<ball>().isTarget = color >= BallColor.centerball && color != BallColor.Bomb;
                if (color == BallColor.centerball) new GameObject("Picture").transform.SetParent(b.transform, false);
                Place(b, row, col);
            }
    }

    public GameObject Get(int row, int col)
    {
        GameObject b;
        // Unity's overloaded null check turns a destroyed ball into null.
        return cells.TryGetValue(row * 100 + col, out b) && b != null ? b : null;
    }

    public void Place(GameObject b, int row, int col)
    {
        // Overwrites whatever ball the cell held before.
        cells[row * 100 + col] = b;
        ball ballScript = b.GetComponent<ball>();
        ballScript.row = row;
        ballScript.col = col;
        ballScript.isHittable = true;
        b.transform.SetParent(Balls);
    }

    public void Remove(GameObject b)
    {
        ball ballScript = b.GetComponent<ball>();
        // Only drops the entry while it still maps to this ball, so a cell already reused by
        // another ball is kept.
        if (Get(ballScript.row, ballScript.col) == b)
            cells.Remove(ballScript.row * 100 + ballScript.col);
        ballScript.isHittable = false;
    }

    public List<GameObject> AllBalls()
    {
        List<GameObject> list = new List<GameObject>();
        foreach (GameObject b in cells.Values)
            if (b != null) list.Add(b);
        return list;
    }

    /// <summary>
    /// A random ball of one of the five colors, or null when none is left.
    /// </summary>
    public GameObject RandomColoredBall()
    {
        List<GameObject> balls = AllBalls().FindAll(b => b.GetComponent<ColorBallScript>().mainColor <= BallColor.yellow);
        return balls.Count > 0 ? balls[Random.Range(0, balls.Count)] : null;
    }

    public List<GameObject> GetRow(int row)
    {
        return AllBalls().FindAll(b => b.GetComponent<ball>().row == row);
    }

    public IEnumerable<int[]> NeighborCells(int row, int col)
    {
        // For row 2, column 4 the neighbours above are row 1, columns 3 and 4. For row 1, column 4
        // they are row 0, columns 4 and 5.
        int shift = row % 2 == 0 ? -1 : 0;
        int[][] around = {
            new[] { row - 1, col + shift }, new[] { row - 1, col + shift + 1 },
            new[] { row, col - 1 }, new[] { row, col + 1 },
            new[] { row + 1, col + shift }, new[] { row + 1, col + shift + 1 } };
        foreach (int[] cell in around)
            if (cell[0] >= 0 && cell[1] >= 0 && cell[1] <= LastColumn(cell[0]))
                yield return cell;
    }

    public List<GameObject> Neighbours(GameObject b)
    {
        ball ballScript = b.GetComponent<ball>();
        List<GameObject> list = new List<GameObject>();
        foreach (int[] cell in NeighborCells(ballScript.row, ballScript.col))
        {
            GameObject n = Get(cell[0], cell[1]);
            if (n != null) list.Add(n);
        }
        return list;
    }

    /// <summary>
    /// The free cell nearest to a point, among the top row and the cells next to a ball.
    /// </summary>
    public int[] FreeCellNear(Vector3 point)
    {
        int[] best = null;
        float bestDistance = float.MaxValue;
        List<int[]> candidates = new List<int[]>();
        // The whole top row is a candidate, so a ball can stick to the ceiling with no ball beside
        // it.
        for (int col = 0; col <= LastColumn(0); col++) candidates.Add(new[] { 0, col });
        foreach (GameObject b in AllBalls())
            foreach (int[] cell in NeighborCells(b.GetComponent<ball>().row, b.GetComponent<ball>().col))
                candidates.Add(cell);
        foreach (int[] cell in candidates)
        {
            // A cell can appear more than once, once for each ball next to it. Occupied cells are
            // skipped.
            if (Get(cell[0], cell[1]) != null) continue;
            float distance = Vector3.Distance(CellPosition(cell[0], cell[1]), point);
            if (distance < bestDistance) { bestDistance = distance; best = cell; }
        }
        // Null when every candidate is taken. On a tie, the first candidate found wins because the
        // comparison is strict.
        return best;
    }
}
