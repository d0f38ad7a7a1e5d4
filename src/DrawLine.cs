using UnityEngine;

/// <summary>
/// The aim line from the catapult while the player holds a finger above it; letting go shoots.
/// With the aim boost the line is longer.
/// </summary>
public class DrawLine : MonoBehaviour
{
    public static DrawLine _instance;
    public bool draw;
    public float length = 3f;
    public float aimBoostLength = 12f;
    static readonly string[] blocking = { "OutOfMoves", "GemsShop", "MenuComplete", "MenuGameOver", "MenuPreGameOver", "Tutorial", "PreTutorial", "MenuSettings", "Quit" };
    Vector3 aim;

    void Awake()
    {
        _instance = this;
    }

    bool CanAim(Vector3 point)
    {
        mainscript main = mainscript.Instance;
        if (GamePlay.Instance.GameStatus != GameState.Playing || mainscript.StopControl || main.newBall != null
            || main.boxCatapult.GetComponent<Grid>().Busy == null || Time.time < main.dropDownTime
            || point.y < main.BallCatapultPosition.y + 0.3f || point.y >= 5.68f)
            return false;
        Transform canvas = GameObject.Find("Canvas").transform;
        foreach (string menu in blocking)
            if (canvas.Find(menu).gameObject.activeSelf) return false;
        return true;
    }

    void Update()
    {
        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        point.z = 0;
        // The line shows from the frame after the press, while the finger stays down.
        if (!draw && Input.GetMouseButton(0) && !Input.GetMouseButtonDown(0) && CanAim(point)) draw = true;
        if (!draw) return;
        aim = point;
        Vector3 from = mainscript.Instance.BallCatapultPosition;
        LineRenderer line = GetComponent<LineRenderer>();
        line.enabled = true;
        line.SetPosition(0, from);
        line.SetPosition(1, from + (aim - from).normalized * (BoostVariables.AimBoost ? aimBoostLength : length));
    }

    void LateUpdate()
    {
        if (draw && !Input.GetMouseButton(0))
        {
            draw = false;
            GetComponent<LineRenderer>().enabled = false;
            mainscript.Instance.Shoot(aim);
        }
    }
}
