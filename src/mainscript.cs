using System.Collections.Generic;
using UnityEngine;
using InitScriptName;

/// <summary>
/// The level in play, on the main camera: loads the level, makes the balls for the catapult,
/// shoots them, pops groups of three or more of one colour, drops what no longer hangs from the
/// top, and hands the win and the end of the moves to GamePlay.
/// </summary>
public class mainscript : MonoBehaviour
{
    public static mainscript Instance;
    public static int Score;
    public static bool StopControl;
    public static int eatBallControl;
    public int currentLevel;
    public int stars;
    public GameObject boxCatapult;
    public GameObject boxSecond;
    public GameObject boxFirst;
    public GameObject ball;
    public GameObject newBall;
    public GameObject newBall2;
    public float dropDownTime;
    public int TargetCounter1;
    public int TotalTargets;
    public bool isCameraMovingToOrg;
    public bool isCameraMovingToBall;
    public bool wait;
    public bool isReadyToThrow = true;
    public bool firstBall = true;
    public int popScore = 10;
    public int fallScore = 20;
    GameObject lastBall;
    static readonly string[] colors = { "blue", "green", "red", "violet", "yellow" };

    public Vector3 BallCatapultPosition { get { return boxCatapult.transform.position; } }

    void Awake()
    {
        Instance = this;
        Score = 0;
        StopControl = false;
        eatBallControl = 0;
        currentLevel = PlayerPrefs.GetInt(PlayerPrefs.GetInt("RewadLevels") == 5 ? "OpenLevel_reward" : "OpenLevel");
        if (currentLevel == 0) currentLevel = 1;
        LevelData.LoadLevel(currentLevel);
    }

    void Start()
    {
        creatorBall.Instance.CreateLevel();
        TotalTargets = Targets();
        GamePlay.Instance.GameStatus = GameState.Generate;
    }

    int Targets()
    {
        return creatorBall.Instance.AllBalls().FindAll(b => b.GetComponent<ball>().isTarget).Count;
    }

    public int StarsFor(int score)
    {
        return score >= LevelData.star3 ? 3 : score >= LevelData.star2 ? 2 : score >= LevelData.star1 ? 1 : 0;
    }

    void Update()
    {
        GameState status = GamePlay.Instance.GameStatus;
        Transform canvas = GameObject.Find("Canvas").transform;
        if ((status == GameState.WaitAfterClose || status == GameState.WaitAfterClose2) && !canvas.Find("Text5").gameObject.activeSelf)
            GamePlay.Instance.GameStatus = GameState.Playing;
        // A tutorial state with no tutorial left on screen goes back to play.
        if ((status == GameState.GameTutorial || status == GameState.Tutorial) && !canvas.Find("GameTutorial").gameObject.activeSelf
            && !canvas.Find("Tutorial").gameObject.activeSelf && !canvas.Find("PreTutorial").gameObject.activeSelf)
            GamePlay.Instance.GameStatus = GameState.Playing;
        if (newBall != null || wait || (status != GameState.Playing && status != GameState.Generate))
            return;
        GameObject loaded = boxCatapult.GetComponent<Grid>().Busy;
        GameObject next = boxSecond.GetComponent<Grid>().Busy;
        if (loaded == null && next == null && LevelData.LimitAmount <= 0 && isReadyToThrow)
        {
            GamePlay.Instance.GameStatus = GameState.GameOver;
            return;
        }
        // Generate while a slot waits for a ball; Playing once the catapult is loaded.
        bool missing = loaded == null || (next == null && LevelData.LimitAmount > 0)
            || (BoostVariables.ExtraSwitchBallsBoost && boxFirst.GetComponent<Grid>().Busy == null && LevelData.LimitAmount > 0);
        if (status == GameState.Playing && missing)
            GamePlay.Instance.GameStatus = GameState.Generate;
        else if (status == GameState.Generate && !missing)
            GamePlay.Instance.GameStatus = GameState.Playing;
    }

    /// <summary>
    /// A new ball for a slot, in one of the colours still on the grid.
    /// </summary>
    public GameObject createFirstBall(Vector3 position)
    {
        List<string> present = new List<string>();
        foreach (GameObject b in creatorBall.Instance.AllBalls())
            if (System.Array.IndexOf(colors, b.tag) >= 0 && !present.Contains(b.tag)) present.Add(b.tag);
        if (present.Count == 0) present.AddRange(colors);
        GameObject created = Instantiate(ball, position, Quaternion.identity, transform);
        created.GetComponent<ColorBallScript>().SetColor((BallColor)System.Enum.Parse(typeof(BallColor), present[Random.Range(0, present.Count)]));
        return created;
    }

    /// <summary>
    /// Shoots the catapult's ball towards a point.
    /// </summary>
    public void Shoot(Vector3 target)
    {
        GameObject loaded = boxCatapult.GetComponent<Grid>().Busy;
        if (loaded == null || newBall != null) return;
        newBall = newBall2 = loaded;
        isReadyToThrow = false;
        eatBallControl++;
        InitScript.Instance.BoostActivated = false;
        loaded.GetComponent<ball>().Throw(target - loaded.transform.position);
    }

    /// <summary>
    /// A shot ball touched the grid (or the top): a fire ball burns what it hit and the balls
    /// around it; any other ball takes the nearest free cell and its group is checked.
    /// </summary>
    public void BallStopped(GameObject b, GameObject touched)
    {
        newBall = newBall2 = null;
        if (boxCatapult.GetComponent<Grid>().Busy == b) boxCatapult.GetComponent<Grid>().Busy = null;
        if (b.GetComponent<ball>().fireBall)
        {
            Destroy(b);
            if (touched != null)
            {
                List<GameObject> burnt = creatorBall.Instance.Neighbours(touched);
                burnt.Add(touched);
                Pop(burnt);
            }
        }
        else
        {
            int[] cell = creatorBall.Instance.FreeCellNear(b.transform.position);
            b.transform.position = creatorBall.Instance.CellPosition(cell[0], cell[1]);
            creatorBall.Instance.Place(b, cell[0], cell[1]);
            lastBall = b;
            CheckSameColor();
        }
        isReadyToThrow = true;
    }

    /// <summary>
    /// Pops the group of three or more of one colour that the last placed ball joined (a colour
    /// ball joins every colour around it), sets off bombs next to it, then drops the balls that
    /// no longer hang from the top.
    /// </summary>
    public void CheckSameColor()
    {
        if (lastBall == null) return;
        GameObject placed = lastBall;
        lastBall = null;
        List<GameObject> popped = new List<GameObject>();
        List<GameObject> around = creatorBall.Instance.Neighbours(placed);
        if (placed.GetComponent<ball>().colorBall)
        {
            foreach (GameObject n in around)
                if (System.Array.IndexOf(colors, n.tag) >= 0)
                {
                    List<GameObject> group = Group(n);
                    if (group.Count >= 2) popped.AddRange(group);
                }
            if (popped.Count > 0) popped.Add(placed);
            else if (around.Count > 0 && System.Array.IndexOf(colors, around[0].tag) >= 0)
                placed.GetComponent<ColorBallScript>().SetColor(around[0].GetComponent<ColorBallScript>().mainColor);
        }
        else if (System.Array.IndexOf(colors, placed.tag) >= 0)
        {
            List<GameObject> group = Group(placed);
            if (group.Count >= 3) popped.AddRange(group);
        }
        foreach (GameObject n in around)
            if (n.tag == "Bomb")
            {
                popped.Add(n);
                popped.AddRange(creatorBall.Instance.Neighbours(n));
            }
        Pop(popped);
    }

    public List<GameObject> Group(GameObject start)
    {
        List<GameObject> group = new List<GameObject> { start };
        for (int i = 0; i < group.Count; i++)
            foreach (GameObject n in creatorBall.Instance.Neighbours(group[i]))
                if (n.tag == start.tag && !group.Contains(n)) group.Add(n);
        return group;
    }

    /// <summary>
    /// Pops these balls (a group, a fire ball's burn, the crown eagle's catch), drops what no
    /// longer hangs, and hands a cleared level to GamePlay.
    /// </summary>
    public void Pop(List<GameObject> popped)
    {
        int points = Remove(popped, popScore);
        // Whatever is not linked to the top (the centre ball in Rounded mode) falls.
        List<GameObject> all = creatorBall.Instance.AllBalls();
        List<GameObject> held = all.FindAll(b => LevelData.mode == ModeGame.Rounded ? b.tag == "centerball" : b.GetComponent<ball>().row == 0);
        for (int i = 0; i < held.Count; i++)
            foreach (GameObject n in creatorBall.Instance.Neighbours(held[i]))
                if (!held.Contains(n)) held.Add(n);
        points += Remove(all.FindAll(b => !held.Contains(b)), fallScore);
        if (points > 0)
        {
            Score += points;
            if (ProgressBarScript.Instance != null) ProgressBarScript.Instance.UpdateDisplay(points);
            SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.hit);
        }
        stars = StarsFor(Score);
        bool won = LevelData.mode == ModeGame.Vertical ? creatorBall.Instance.GetRow(0).Count == 0 : TotalTargets > 0 && Targets() == 0;
        if (won || creatorBall.Instance.AllBalls().TrueForAll(b => b.tag == "centerball"))
            GamePlay.Instance.GameStatus = GameState.Win;
    }

    int Remove(List<GameObject> balls, int each)
    {
        int points = 0;
        foreach (GameObject b in balls)
        {
            if (b == null || !b.GetComponent<ball>().isHittable) continue;
            creatorBall.Instance.Remove(b);
            if (b.tag == BallColor.extra2Ball.ToString()) LevelData.LimitAmount += 2;
            Destroy(b);
            points += each;
        }
        return points;
    }

    /// <summary>
    /// Swaps the catapult's ball with the next one (with the extra switch boost, the three turn).
    /// </summary>
    public void ChangeBoost()
    {
        Grid catapult = boxCatapult.GetComponent<Grid>(), second = boxSecond.GetComponent<Grid>(), first = boxFirst.GetComponent<Grid>();
        GameObject a = catapult.Busy, b = second.Busy, c = first.Busy;
        if (a == null || b == null) return;
        if (BoostVariables.ExtraSwitchBallsBoost && c != null)
        {
            second.Busy = c;
            first.Busy = a;
            c.GetComponent<bouncer>().bounceTo(boxSecond.transform.position);
            a.GetComponent<bouncer>().bounceTo(boxFirst.transform.position);
        }
        else
        {
            second.Busy = a;
            a.GetComponent<bouncer>().bounceTo(boxSecond.transform.position);
        }
        catapult.Busy = b;
        b.GetComponent<bouncer>().bounceToCatapult(BallCatapultPosition);
    }

    /// <summary>
    /// The level-cleared show: every ball left on the grid drops.
    /// </summary>
    public void destroyAllballsAllone()
    {
        Remove(creatorBall.Instance.AllBalls(), 0);
    }
}
