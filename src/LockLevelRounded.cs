/*
 * Turns the level's central wheel according to LevelData.mode. In Rounded mode it eases toward an
 * angle set by each shot, in Cage mode it spins steadily, and in Chameleon mode it swings around
 * 180 degrees. Where a center ball or cage was found, that object counter-rotates. Start finds the
 * object for the current mode and publishes the instance, and Rotate is called from outside to set
 * the Rounded target.
 */
using UnityEngine;
using UnityEngine.UI;

public class LockLevelRounded : MonoBehaviour
{
    private Vector3 staticPos;
    private float kreakSpeed = 4f;
    public float turnSpeed = 16f;
    public float Swing = 6.5f;
    public float SwingBase = 6.5f;
    public bool Once = true;
    public static LockLevelRounded Instance;
    Vector3 dir, ballPos;
    float angle;
    Quaternion newRot;
    bool addForce;
    GameObject ball;
    Quaternion chickenRoot;
    void Start()
    {
        Instance = this;
        staticPos = transform.position;
        newRot = Quaternion.identity;
        if (LevelData.mode == ModeGame.Cage)
            ball = GameObject.FindWithTag("Cage");
        if (LevelData.mode == ModeGame.Rounded)
        {
            // Deferred by 0.1 s through Invoke; findBall then takes the first child of the
            // centerball-tagged object.
            Invoke("findBall",0.1f);
        }
        if (LevelData.mode == ModeGame.Chameleon)
        {
            transform.eulerAngles = new Vector3(0, 0, 180);
        }
    }
    void findBall()
    {
        ball = GameObject.FindWithTag("centerball").transform.GetChild(0).gameObject;
    }
    /// <summary>
    /// The _dir argument is replaced by the catapult position. The turn is a quarter of the angle
    /// between the shot line and the line from the wheel to the hit point, so 40° turns the wheel
    /// 10°. The angle is negated when the hit lies right of the wheel, and the child gets the
    /// opposite turn.
    /// </summary>
    public void Rotate(Vector3 _dir, Vector3 _ballPos)
    {
        _dir = mainscript.Instance.boxCatapult.GetComponent<Grid>().transform.position;
        angle = Vector2.Angle(_dir - _ballPos, _ballPos - transform.position) / kreakSpeed;
        if (transform.position.x < _ballPos.x) angle *= -1;
        newRot = transform.rotation * Quaternion.AngleAxis(angle, Vector3.back);
        chickenRoot = transform.rotation * Quaternion.AngleAxis(-angle, Vector3.back);
        addForce = true;
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.kreakWheel);
    }
    void Update()
    {
        try
        {
            if (transform.rotation != newRot && LevelData.mode == ModeGame.Rounded && GamePlay.Instance.GameStatus != GameState.Win)
            {
                // Lerping by Time.deltaTime each frame closes a fraction of the remaining gap, so
                // the turn eases out instead of ending at a fixed time.
                transform.rotation = Quaternion.Lerp(transform.rotation, newRot, Time.deltaTime);
                if (ball != null)
                {
                    ball.transform.rotation = Quaternion.Lerp(ball.transform.rotation, chickenRoot, Time.deltaTime);
                }
            }
            else if (LevelData.mode == ModeGame.Cage &&GamePlay.Instance.GameStatus == GameState.Generate | (LevelData.mode == ModeGame.Cage && GamePlay.Instance.GameStatus ==GameState.WaitForTarget2))
            {
                transform.Rotate(new Vector3(0, 0, turnSpeed * Time.deltaTime));
                if (ball != null)
                {
                    ball.transform.Rotate(new Vector3(0, 0, -turnSpeed * Time.deltaTime));
                }
            }
            else if (LevelData.mode == ModeGame.Chameleon && GamePlay.Instance.GameStatus == GameState.Generate | (LevelData.mode == ModeGame.Chameleon && GamePlay.Instance.GameStatus == GameState.WaitForTarget2))
            {
                transform.Rotate(new Vector3(0, 0, Swing * Time.deltaTime));
                // Swing reverses past 195° and again past 165°; Once remembers the current
                // direction, so each bound triggers a single flip.
                if (transform.eulerAngles.z >= 180 + 15 && Once)
                {
                    Swing = -SwingBase;
                    Once = false;
                }
                if (transform.eulerAngles.z <= 180 - 15 && Once == false)
                {
                    Swing = SwingBase;
                    Once = true;
                }
                transform.Rotate(new Vector3(0, 0, Swing * Time.deltaTime));
            }
        }
        catch (System.Exception)
        {
            throw;
        }
    }



}
