/*
 * Drives a Spine-animated character that reacts to the player's clicks and to the level's
 * progress. Start caches the animation state and skeleton and loops the idle clip. During normal
 * play, Update takes a click only when a ball waits in the catapult grid and none of the named
 * Canvas panels is open, then plays Aim or hitA. Delayed Idle and CheckEnd calls then choose
 * Worry, idle, Sadness or Joy from the moves left and the game state. A method-only attribute is
 * declared here too.
 */
using UnityEngine;
using Spine.Unity;

using Spine;

/// <summary>
/// Marks methods only; the constructor takes a type and stores nothing.
/// </summary>
[System.AttributeUsageAttribute(System.AttributeTargets.Method)]
public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
    // Type is required due to Unity issue https://fogbugz.unity3d.com/f/cases/994380/
    public MonoPInvokeCallbackAttribute(System.Type t) { }
}

public class Cow : MonoBehaviour
{
    /// <summary>
    /// Each of these strings names a clip in the skeleton's data, picked from a list in the
    /// Inspector.
    /// </summary>
    [SpineAnimation]
    public string idleAnimation;
    [SpineAnimation]
    public string hitA;
    [SpineAnimation]
    public string Aim;
    [SpineAnimation]
    public string Worry;
    [SpineAnimation]
    public string Joy;
    [SpineAnimation]
    public string Sadness;
    [SpineAnimation]
    SkeletonAnimation skeletonAnimation;
    Vector2 worldPos;
    public Spine.AnimationState spineAnimationState;
    public Skeleton skeleton;
    /// <summary>
    /// Set the first time Win is seen, so Update starts the Joy loop once and does not restart it
    /// every frame.
    /// </summary>
    bool winActionTuna;



    void Start()
    {
        skeletonAnimation = GetComponent<SkeletonAnimation>();
        spineAnimationState = skeletonAnimation.state;
        skeleton = skeletonAnimation.skeleton;
        // Track 0 holds every clip this class plays, so each SetAnimation replaces the previous
        // one.
        spineAnimationState.SetAnimation(0, idleAnimation, true);
    }

    // Update is called once per frame
    void Update()
    {
        if (GamePlay.Instance.GameStatus == GameState.Normal)
        {
            // Clicks count only while the catapult's Grid has a Busy entry and newBall2 is still
            // empty.
            if (mainscript.Instance.boxCatapult.GetComponent<Grid>().Busy != null && mainscript.Instance.newBall2 == null)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    // Every named child must exist under Canvas for these lookups to succeed.
                    if (!GameObject.Find("Canvas").transform.Find("OutOfMoves").gameObject.activeSelf &&
                        !GameObject.Find("Canvas").transform.Find("GemsShop").gameObject.activeSelf &&
                        !GameObject.Find("Canvas").transform.Find("MenuComplete").gameObject.activeSelf &&
                        !GameObject.Find("Canvas").transform.Find("MenuGameOver").gameObject.activeSelf &&
                        !GameObject.Find("Canvas").transform.Find("MenuPreGameOver").gameObject.activeSelf &&
                        !GameObject.Find("Canvas").transform.Find("Tutorial").gameObject.activeSelf &&
                        !GameObject.Find("Canvas").transform.Find("PreTutorial").gameObject.activeSelf &&
                        !GameObject.Find("Canvas").transform.Find("MenuSettings").gameObject.activeSelf &&
                        !GameObject.Find("Canvas").transform.Find("Quit").gameObject.activeSelf &&
                        GamePlay.Instance.GameStatus != GameState.Pause && GamePlay.Instance.GameStatus != GameState.GameTutorial)
                    {
                        worldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

                        // Clicks with world y from -6.6 to -5.8 play hitA; for example, y = -6.0
                        // lands here.
                        if (worldPos.y > -5.8f || worldPos.y < -6.6f)
                        {
                            // A second band, from -4.5 to -3.1, also plays hitA; only clicks
                            // outside both bands can aim.
                            if (worldPos.y > -3.1f || worldPos.y < -4.5f)
                            {
                                // When StopControl is set, the click plays hitA instead of aiming,
                                // and CheckEnd is not scheduled.
                                if (!mainscript.StopControl)
                                {
                                    spineAnimationState.SetAnimation(0, Aim, false);
                                    Invoke("Idle", 1);
                                    // Runs one second after Idle, so a Sadness or Joy result
                                    // replaces the Worry or idle loop that Idle chose.
                                    Invoke("CheckEnd", 2f);
                                }
                                else
                                {
                                    spineAnimationState.SetAnimation(0, hitA, false);
                                    Invoke("Idle", 1);
                                }
                            }
                            else
                            {
                                spineAnimationState.SetAnimation(0, hitA, false);
                                Invoke("Idle", 1);
                            }

                        }
                        else
                        {
                            spineAnimationState.SetAnimation(0, hitA, false);
                            Invoke("Idle", 1);
                        }



                    }
                }
            }
        }
        if (!winActionTuna && GamePlay.Instance.GameStatus == GameState.Win)
        {
            spineAnimationState.SetAnimation(0, Joy, true);
            winActionTuna = true;
        }




    }
    void CheckEnd()
    {
        // At zero moves left without a win, Sadness plays once and stays on its last frame.
        if (LevelData.LimitAmount == 0)
        {
            if (GamePlay.Instance.GameStatus != GameState.Win)
            {
                spineAnimationState.SetAnimation(0, Sadness, false);
            }
        }
        else
        {
            if (GamePlay.Instance.GameStatus == GameState.Win)
            {
                spineAnimationState.SetAnimation(0, Joy, true);
            }
        }
    }
    void Idle()
    {
        // Worry loops only for 1 to 5 moves left. At 0, Idle shows idleAnimation and CheckEnd may
        // then switch to Sadness. A won level keeps its Joy loop.
        if (LevelData.LimitAmount <= 5 && LevelData.LimitAmount > 0)
        {
            if (GamePlay.Instance.GameStatus != GameState.Win)
            {
                spineAnimationState.SetAnimation(0, Worry, true);
            }
        }
        else if (GamePlay.Instance.GameStatus != GameState.Win)
        {
            spineAnimationState.SetAnimation(0, idleAnimation, true);
        }

    }




}
