/*
 * Drives a Spine character's reactions to play: a greeting four seconds after start, a pose on
 * press, hitB or a change clip on release, and a looping win clip once the game state becomes Win.
 * Scheduled Idle and CheckEnd calls pick the next clip from LevelData.LimitAmount. An Update
 * countdown plays the boring clip after ten quiet seconds unless timerDown holds it back. All
 * clips go on track 0, so each call replaces the last.
 */
using UnityEngine;
using Spine.Unity;
using Spine;
using Spine.Unity.Modules.AttachmentTools;


public class Rooster : MonoBehaviour {
    public static Rooster Instance;

    [SpineAnimation]
    public string idleAnimation;
    [SpineAnimation]
    public string hitA;
    [SpineAnimation]
    public string hitB;
    [SpineAnimation]
    public string endise;
    [SpineAnimation]
    public string sadness;
    [SpineAnimation]
    public string kazanma;
    [SpineAnimation]
    public string change;
    [SpineAnimation]
    public string woory_change;
    [SpineAnimation]
    public string hello;
    [SpineAnimation]
    public string boring;
    [SpineAnimation]
    public string doubleScore_joy;


    SkeletonAnimation skeletonAnimation;
    Vector2 worldPos;

    public Spine.AnimationState spineAnimationState;
    public Spine.Skeleton skeleton;

    public GameObject FireEffect;

    bool winAction;

    bool doubleJoy;

    bool winActionTuna;
	void Start () 
	{
        winAction = false;
		skeletonAnimation = GetComponent<SkeletonAnimation>();
		spineAnimationState = skeletonAnimation.state;
		skeleton = skeletonAnimation.skeleton;

        Invoke("HelloRooster", 4f);

    }


    /// <summary>
    /// Seconds left before the boring clip plays; reset to 10 on each press, on each release and
    /// after each boring clip.
    /// </summary>
    float timeLeft = 10.0f;

    /// <summary>
    /// While true, the countdown still runs but the boring clip is held back; releases clear it,
    /// and several animation paths set it again.
    /// </summary>
    bool timerDown = true;
	// Update is called once per frame
	void Update () 
	{
        timeLeft -= Time.deltaTime;

        if ((timerDown == false) && (timeLeft < 0))
        {
            spineAnimationState.SetAnimation(0, boring, false);
            Invoke("Idle", 3);
            timeLeft = 10;
        }

      if(GamePlay.Instance.GameStatus == GameState.Playing)
        {
            // Input is only read while the catapult grid's Busy is set and no newBall2 exists.
            if (mainscript.Instance.boxCatapult.GetComponent<Grid>().Busy != null && mainscript.Instance.newBall2 == null )
            {
                if (Input.GetMouseButtonDown(0))
                {
                    timerDown = true;
                    timeLeft = 10;

                    // Presses are ignored while any of the listed Canvas child panels is active or
                    // the game is paused or in tutorial; each Find runs every time this condition
                    // is evaluated.
                    if (UnityEngine.GameObject.Find("Canvas").transform.Find("OutOfMoves").gameObject.activeSelf == false && UnityEngine.GameObject.Find("Canvas").transform.Find("GemsShop").gameObject.activeSelf == false &&
                                UnityEngine.GameObject.Find("Canvas").transform.Find("MenuComplete").gameObject.activeSelf == false && UnityEngine.GameObject.Find("Canvas").transform.Find("MenuGameOver").gameObject.activeSelf == false && UnityEngine.GameObject.Find("Canvas").transform.Find("MenuPreGameOver").gameObject.activeSelf == false && UnityEngine.GameObject.Find("Canvas").transform.Find("Tutorial").gameObject.activeSelf == false
                                && UnityEngine.GameObject.Find("Canvas").transform.Find("PreTutorial").gameObject.activeSelf == false && UnityEngine.GameObject.Find("Canvas").transform.Find("MenuSettings").gameObject.activeSelf == false && UnityEngine.GameObject.Find("Canvas").transform.Find("Quit").gameObject.activeSelf == false
                                && GamePlay.Instance.GameStatus != GameState.Pause && GamePlay.Instance.GameStatus != GameState.GameTutorial)
                    {

                        // Kept in a field, so the release branch tests the position recorded at
                        // the last accepted press, not where the button is released.
                        worldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

                        // Excludes y between -6.6 and -5.8, y between -4.5 and -3.1, and y at or
                        // above 5.68; hitA loops until another clip replaces it.
                        if ((worldPos.y > (-5.8f) || worldPos.y < (-6.6f)) && (worldPos.y > (-3.1f) || worldPos.y < (-4.5f)) && worldPos.y < 5.68f &&
                                mainscript.StopControl == false && DrawLine._instance.draw == false)
                        {
                            spineAnimationState.SetAnimation(0, hitA, true);
                        }
                    }
                }
                else if (Input.GetMouseButtonUp(0))
                {
                    timerDown = false;
                    timeLeft = 10;

                    if (UnityEngine.GameObject.Find("Canvas").transform.Find("OutOfMoves").gameObject.activeSelf == false && UnityEngine.GameObject.Find("Canvas").transform.Find("GemsShop").gameObject.activeSelf == false &&
                                    UnityEngine.GameObject.Find("Canvas").transform.Find("MenuComplete").gameObject.activeSelf == false && UnityEngine.GameObject.Find("Canvas").transform.Find("MenuGameOver").gameObject.activeSelf == false && UnityEngine.GameObject.Find("Canvas").transform.Find("MenuPreGameOver").gameObject.activeSelf == false && UnityEngine.GameObject.Find("Canvas").transform.Find("Tutorial").gameObject.activeSelf == false
                                    && UnityEngine.GameObject.Find("Canvas").transform.Find("PreTutorial").gameObject.activeSelf == false && UnityEngine.GameObject.Find("Canvas").transform.Find("MenuSettings").gameObject.activeSelf == false && UnityEngine.GameObject.Find("Canvas").transform.Find("Quit").gameObject.activeSelf == false
                                    && GamePlay.Instance.GameStatus != GameState.Pause && GamePlay.Instance.GameStatus != GameState.GameTutorial)
                    {
                        
                        // Same band test, but this one requires that a line is being drawn; if any
                        // part fails, the release plays Change instead.
                        if ((worldPos.y > (-5.8f) || worldPos.y < (-6.6f)) && (worldPos.y > (-3.1f) || worldPos.y < (-4.5f)) && worldPos.y < 5.68f &&
                                mainscript.StopControl == false && DrawLine._instance.draw == true)
                        {

                            TrackEntry entry = spineAnimationState.SetAnimation(0, hitB, false);
                            // Plays hitB at double speed; Idle replaces it after 0.5 s, and
                            // CheckEnd inspects the results 1.5 s after the release.
                            entry.TimeScale = 2f;

                            Invoke("Idle", 0.5f);

                            Invoke("CheckEnd", 1.5f);
                        }
                        else
                        {
                            Change();
                            Invoke("Idle", 0.5f);
                        }
                    }
                      
                }
            }

        }
      
        // winActionTuna makes this fire once: on the first frame the state is Win, kazanma starts
        // looping, and later frames skip this step.
        if(!winActionTuna)
        {
            if(GamePlay.Instance.GameStatus == GameState.Win)
            {
                spineAnimationState.SetAnimation(0, kazanma, true);
                winActionTuna = true;
            }
        }
        
    }

    void Change()
    {
        // A remaining limit of five or fewer picks woory_change; for example, 5 gives woory_change
        // and 6 gives change.
        if (LevelData.LimitAmount <= 5)
        {
            spineAnimationState.SetAnimation(0, woory_change, false);
        }
        else
        {
            spineAnimationState.SetAnimation(0, change, false);
        }
    }

	void CheckEnd()
    {
		// The checks run in order, so a zero limit takes priority over the fire effect and over
		// Win; with limit 0 and Win, no clip is set here.
		if(LevelData.LimitAmount == 0)
		{
            timerDown = true;
            if(GamePlay.Instance.GameStatus != GameState.Win)
            {
                    spineAnimationState.SetAnimation(0, sadness, false);
            }
		}
        else if(FireEffect.gameObject.activeSelf == true)
        {
            // doubleScore_joy plays at most once per component, and only while the remaining limit
            // is at least six.
            if(LevelData.LimitAmount >= 6 && doubleJoy == false)
            {
                spineAnimationState.SetAnimation(0, doubleScore_joy, false);
                timerDown = true;

                Invoke("Idle", 1.2f);
                doubleJoy = true;
            }

        }
        else if(GamePlay.Instance.GameStatus == GameState.Win)
        {
            // Setting winAction stops later Idle calls from playing endise; with limit 1 to 5
            // those calls then set no clip at all.
            spineAnimationState.SetAnimation(0, kazanma, false);
            Invoke("Idle", 1.2f);
            timerDown = true;
            winAction = true;
        }
    }

    public void Idle()
	{
        // A limit from 1 to 5, for example 3, selects the endise loop, but only while MenuComplete
        // is hidden and winAction is false; 0 or anything above 5 goes to idleAnimation.
        if(LevelData.LimitAmount <= 5 && LevelData.LimitAmount > 0)
        {
            if (UnityEngine.GameObject.Find("Canvas").transform.Find("MenuComplete").gameObject.activeSelf == false && winAction == false)
            {


                spineAnimationState.SetAnimation(0, endise, true);
                timerDown = true;
            }

        }
        else
        {
            spineAnimationState.SetAnimation(0, idleAnimation, true);
        }

    }

    void HelloRooster()
    {
        spineAnimationState.SetAnimation(0, hello, false);
        Invoke("Idle", 1.2f);
    }

}
