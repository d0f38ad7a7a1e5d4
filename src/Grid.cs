/*
 * Manages the slots that hold the shooter's next balls; each instance's GameObject name
 * ("boxCatapult", "boxSecond" or "boxFirst") picks its role. Every frame, while the camera is
 * still, an empty slot refills from the one behind it, so a ball travels boxFirst → boxSecond →
 * boxCatapult. A slot lets go of its ball once the ball has moved far enough away. The static
 * waitForAnim flag, shared by all slots, pauses both refill and release, and the catapult slot
 * also gathers the eat balls and toggles their look when mainscript signals it.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Grid : MonoBehaviour {
	[SerializeField]GameObject busy;

	/// <summary>
	/// Assigning through Busy also stamps the ball with this slot as its mesh and with a sorting
	/// order that rises as the slot sits lower: y = 0 gives floor(100 / 10) = 10, and y = -5 gives
	/// floor(100 / 5) = 20. Balls flagged NotSorting, or lacking a ball component, are stored
	/// without either change. Update writes the busy field directly, which skips all of this.
	/// </summary>
	public GameObject Busy {
		get { return busy; }
		set {
			if (value != null && value.GetComponent<ball> () != null&& !value.GetComponent<ball>().NotSorting) {
				value.GetComponent<SpriteRenderer> ().sortingOrder = Mathf.FloorToInt (1f / (transform.position.y + 10)*100f);
				value.GetComponent<ball> ().mesh = gameObject;
				// Center, cage and chameleon balls are drawn above the rest at a fixed order of
				// 100.
				if (value.tag == "centerball" || value.tag=="Cage" || value.tag == "Chameleon") {
					value.GetComponent<SpriteRenderer> ().sortingOrder = 100;
				}
			}
			busy = value;
		}
	}
	GameObject[] meshes;
	bool destroyed;
	public float offset;
	bool triggerball;

	public GameObject boxFirst,boxSecond,circle;
	/// <summary>
	/// Shared by every slot; while it is true, no slot refills or releases its ball.
	/// </summary>
	public static bool waitForAnim;
	public int row,col;
	
	public List<GameObject> twinBall=new List<GameObject>();
	public List<GameObject> randomChangeBall=new List<GameObject>();
	/// <summary>
	/// Filled by ListBall on the catapult slot only.
	/// </summary>
	public List<GameObject> eatBall=new List<GameObject>();
	Sprite eatBallSp1, eatBallSp2, eatBallSpBlue, eatBallSpGreen, eatBallSpRed, eatBallSpViolet, eatBallSpYellow;
	public static bool eatBallActive;


	public List<GameObject> ballsChild = new List<GameObject>();
	public int ballColorChange;

	string lastBallColor;
	/// <summary>
	/// Source slot and its ball, chosen in Update; SwapBalls reads both, so it relies on Update
	/// having set them in the same frame.
	/// </summary>
	GameObject box;
	GameObject ball;
	void Start () {

		// Only the catapult builds the ball lists.
		if (gameObject.name == "boxCatapult") {
			
			ballColorChange = 0;
			StartCoroutine(ListBall());
		}
		// The circle on boxFirst is shown only while ExtraSwitchBallsBoost is on.
		if (BoostVariables.ExtraSwitchBallsBoost && gameObject.name == "boxFirst")
		{
			circle.gameObject.SetActive(true);
		}
		else if (gameObject.name == "boxFirst" && !BoostVariables.ExtraSwitchBallsBoost)
		{
			circle.gameObject.SetActive(false);
		}
    }

    /// <summary>
    /// Waits frame by frame until the game reaches Generate, then gathers every child of
    /// -Meshes/-Ball. Balls whose tag contains "eatBall" join eatBall, and in GiantBall mode each
    /// target ball finds its neighbours. It then loads the iron sprites and starts with the eat
    /// balls inactive.
    /// </summary>
    IEnumerator ListBall()
    {


		while(GamePlay.Instance.GameStatus != GameState.Generate)
        yield return new WaitForEndOfFrame();

      
        for (int i=0; i<GameObject.Find("-Meshes/-Ball").transform.childCount; i++)
        {
            ballsChild.Add(GameObject.Find("-Meshes/-Ball").transform.GetChild(i).gameObject);
        }
        foreach (GameObject f in ballsChild)
        {
            if (f.tag.Contains("eatBall"))
            {
                eatBall.Add(f);
            }
 

            if (LevelData.mode==ModeGame.GiantBall && f.GetComponent<ball>().isTarget )
            {
                f.GetComponent<ball>().GiantBallFindNeighbours();
            }



        }

        eatBallSp1 = Resources.Load<Sprite>("balls/ironballclosed");
        eatBallSpBlue = Resources.Load<Sprite>("balls/ironballblue");
        eatBallSpGreen = Resources.Load<Sprite>("balls/ironballgreen");
        eatBallSpRed = Resources.Load<Sprite>("balls/ironballred");
        eatBallSpViolet = Resources.Load<Sprite>("balls/ironballviolet");
        eatBallSpYellow = Resources.Load<Sprite>("balls/ironballyellow");
        eatBallActive = false;

    }
	void Update () {
		
		if (!mainscript.Instance.isCameraMovingToOrg && !mainscript.Instance.isCameraMovingToBall)
		{
			// The catapult records the tag of its loaded ball every frame.
			if (name == "boxCatapult" && busy != null)
			{
				lastBallColor = busy.gameObject.tag;
              
		
				// EATBALL main catapult		
				if (eatBall.Count != 0  && (mainscript.eatBallControl == 2)) {

                   

                    // When mainscript sets eatBallControl to 2, every eat ball flips state once.
                    // An active ball closes and takes its mainColor as its tag. An inactive ball
                    // maps its colored eat tag to the open sprite and a plain color tag, so
                    // eatBallBlue becomes blue.
                    for (int i = 0; i < eatBall.Count; i++)
                    {

						if (eatBall[i] != null)
						{
                            if (eatBallActive)
                            {
                                eatBall[i].GetComponent<SpriteRenderer>().sprite = eatBallSp1;
                                eatBall[i].gameObject.tag = eatBall[i].GetComponent<ColorBallScript>().mainColor.ToString();

                            }
                            else if (!eatBallActive)
                            {
                                switch (eatBall[i].gameObject.tag)
                                {
                                    case "eatBall":
                                        eatBall[i].GetComponent<SpriteRenderer>().sprite = eatBallSp2;
                                        break;
                                    case "eatBallBlue":
                                        eatBall[i].GetComponent<SpriteRenderer>().sprite = eatBallSpBlue;
                                        eatBall[i].gameObject.tag = "blue";
                                        break;
                                    case "eatBallGreen":
                                        eatBall[i].GetComponent<SpriteRenderer>().sprite = eatBallSpGreen;
                                        eatBall[i].gameObject.tag = "green";
                                        break;
                                    case "eatBallRed":
                                        eatBall[i].GetComponent<SpriteRenderer>().sprite = eatBallSpRed;
                                        eatBall[i].gameObject.tag = "red";
                                        break;
                                    case "eatBallViolet":
                                        eatBall[i].GetComponent<SpriteRenderer>().sprite = eatBallSpViolet;
                                        eatBall[i].gameObject.tag = "violet";
                                        break;
                                    case "eatBallYellow":
                                        eatBall[i].GetComponent<SpriteRenderer>().sprite = eatBallSpYellow;
                                        eatBall[i].gameObject.tag = "yellow";
                                        break;
                                }

                            }
                        }


					}
                    // Flipping the shared flag and resetting the control to 0 makes the toggle run
                    // once per signal rather than every frame.
                    eatBallActive = !eatBallActive;

                    mainscript.eatBallControl = 0;
				}
			}
			
			// An empty slot refills from the slot behind it.
			if (busy == null && !mainscript.Instance.wait) {
				
				box = null;
				ball = null;
				
				// The catapult takes boxSecond's ball only when mainscript reports that it is
				// ready to throw.
				if (name == "boxCatapult" && !waitForAnim && !mainscript.Instance.wait) {
					box = boxSecond;
					ball = box.GetComponent<Grid> ().busy;
					if (ball != null && mainscript.Instance.isReadyToThrow)
					{
						SwapBalls ();
					}
				}
				else if (name == "boxSecond" && !waitForAnim && !mainscript.Instance.wait) {
					// boxSecond fills only in Generate, Win or WaitForTarget2, and only while
					// shots remain (LimitAmount > 0). With the boost it pulls boxFirst's ball;
					// otherwise mainscript creates a new one. Either way the change button and
					// tutorials follow.
					if ((GamePlay.Instance.GameStatus==GameState.Generate || GamePlay.Instance.GameStatus == GameState.Win || GamePlay.Instance.GameStatus == GameState.WaitForTarget2) && LevelData.LimitAmount>0)
					{
						if (BoostVariables.ExtraSwitchBallsBoost)
						{
							box = boxFirst;
							ball = box.GetComponent<Grid>().busy;
							if (ball != null)
							{
								ball.GetComponent<bouncer>().bounceTo(transform.position);
								ball.GetComponent<SpriteRenderer>().sortingOrder = 4;
								busy = ball;
								// Emptying boxFirst lets it create a fresh ball on a later frame.
								box.GetComponent<Grid>().Busy = null;
								StartCoroutine(ChangeBallStart());
							}
						}
						else
						{
							busy = Camera.main.GetComponent<mainscript>().createFirstBall(transform.position);
							StartCoroutine(ChangeBallStart());
						}

	
					}
				}
				else if (name == "boxFirst" && !waitForAnim && !mainscript.Instance.wait)
				{

					// boxFirst is used only with the boost, and creates a new ball under the same
					// state and LimitAmount checks as boxSecond.
					if (GamePlay.Instance.GameStatus == GameState.Generate || GamePlay.Instance.GameStatus == GameState.Win || GamePlay.Instance.GameStatus == GameState.WaitForTarget2)
					{
						if (LevelData.LimitAmount > 0 )
						{
							if (BoostVariables.ExtraSwitchBallsBoost)
							{
								busy = Camera.main.GetComponent<mainscript>().createFirstBall(transform.position);
							}
						}
					}

				}

				
			}
			
			// A slot frees itself once its ball has left. The catapult does so when the ball is
			// over 1.6 units away with a target set; without the boost, boxFirst does so past 2
			// units and boxSecond past 0.9.
			if (busy != null && !waitForAnim)
			{
				if (name == "boxCatapult") {
					if (Vector3.Distance (transform.position, busy.transform.position) > 1.6 && busy.GetComponent<ball> ().setTarget) {
						busy = null;
						
					}
				}
				else if (name == "boxFirst") {
					if (!BoostVariables.ExtraSwitchBallsBoost && Vector3.Distance(transform.position, busy.transform.position) > 2)
					{
						busy = null;
					}
				}
				else if (name =="boxSecond")
					if (!BoostVariables.ExtraSwitchBallsBoost && Vector3.Distance (transform.position, busy.transform.position) > 0.9f) {
						busy = null;

				}
			}
		}
	}
	/// <summary>
	/// Moves the ball chosen in Update from boxSecond to the catapult, drawn at order 5, and
	/// empties boxSecond so the chain refills. Each swap costs one shot from LimitAmount, except
	/// while firstBall is true: that swap only clears the flag. For example, 10 shots stay 10 on
	/// the first load and drop to 9 on the next. Finally it hides the Main Camera's Change button.
	/// </summary>
	public void SwapBalls()
	{
		mainscript.Instance.CheckSameColor();
		ball.GetComponent<bouncer>().bounceToCatapult( mainscript.Instance.BallCatapultPosition);
		ball.GetComponent<SpriteRenderer>().sortingOrder = 5;
		busy = this.ball;
		box.GetComponent<Grid>().Busy = null;
		if (mainscript.Instance.firstBall == false)
			LevelData.LimitAmount -= 1;
		else
		{
			mainscript.Instance.firstBall = false;
		}
		GameObject.Find("Main Camera").transform.Find("Change").gameObject.SetActive(false);

	}
	/// <summary>
	/// Half a second after boxSecond fills, shows the Change button. Unless the RewadLevels pref is
	/// 5, it may also open a tutorial: on level 1 at GameTutorial step 0 during Generate, or once
	/// each on levels 4, 5 and 15, each guarded by its own pref.
	/// </summary>
	IEnumerator ChangeBallStart()
	{
       

        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Main Camera").transform.Find("Change").gameObject.SetActive(true);
        if (PlayerPrefs.GetInt("RewadLevels") != 5)
        {
            if (mainscript.Instance.currentLevel == 1 && GamePlay.Instance.GameStatus == GameState.Generate && GameTutorial.step == 0)
            {
				GameObject.Find("Canvas").transform.Find("GameTutorial").gameObject.SetActive(true);
			}
            else if (mainscript.Instance.currentLevel == 4 && PlayerPrefs.GetInt("ChangeBall") == 0)
            {
                GameObject.Find("Canvas").transform.Find("GameTutorial").gameObject.SetActive(true);
                GameObject.Find("CanvasMoves").transform.Find("Hand").gameObject.SetActive(true);
                yield return new WaitForSeconds(2);
                // This pref is written only after the 2 s wait, so if the coroutine stops first,
                // the level 4 tutorial shows again.
                PlayerPrefs.SetInt("ChangeBall", 1);
            }
            else if (mainscript.Instance.currentLevel == 5 && PlayerPrefs.GetInt("ColorballTutorial") == 0)
            {
                PlayerPrefs.SetInt("ColorballTutorial", 1);
                GameObject.Find("Canvas").transform.Find("GameTutorial").gameObject.SetActive(true);
            }
            else if (mainscript.Instance.currentLevel == 15 && PlayerPrefs.GetInt("FireballTutorial") == 0)
            {
                PlayerPrefs.SetInt("FireballTutorial", 1);
                GameObject.Find("Canvas").transform.Find("GameTutorial").gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Tags any ball whose name contains Orange, Red or Yellow as Fixed; balls with other names
    /// keep their tag.
    /// </summary>
    void setColorTag(GameObject ball)
	{
		
		if (ball.name.IndexOf ("Orange") > -1) {
			ball.tag = "Fixed";
		}
		if (ball.name.IndexOf ("Red") > -1) {
			ball.tag="Fixed";
		}
		if (ball.name.IndexOf ("Yellow") > -1) {
			ball.tag="Fixed"; 
		}
	}
	/// <summary>
	/// An empty slot claims an object whose name contains "ball" while it keeps touching; writing
	/// the field skips the Busy setter's sorting.
	/// </summary>
	void OnCollisionStay2D(Collision2D other)
	{
		if (other.gameObject.name.IndexOf ("ball") > -1 && busy ==null) {
			busy = other.gameObject;
		}
	}
	void OnTriggerExit(Collider other)
	{

	}
	/// <summary>
	/// Retags the slot as Mesh, destroys its ball and leaves the slot empty.
	/// </summary>
	public void destroy ()
	{
		tag="Mesh";
		Destroy(busy);
		busy=null;
	}



}
