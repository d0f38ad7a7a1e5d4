/*
 * Drives a character Animator from player taps and game state. A left click counts only during
 * play, with the catapult grid busy, no second ball present, and none of the listed Canvas panels
 * open. Such a click plays one of two states chosen by click height and schedules Idle, and
 * sometimes CheckEnd, through Invoke. Those methods pick follow-up states from the remaining
 * LevelData.LimitAmount and the win state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CoHeroAnimation : MonoBehaviour
{
	private Vector2 worldPos;

	public Animator anim;

	/// <summary>
	/// Makes Update cross-fade to the win state only once.
	/// </summary>
	private bool winActionTuna;

	private void Start()
	{
		anim = GetComponent<Animator>();
	}

	private void Update()
	{
		anim.GetCurrentAnimatorStateInfo(0);
		if (GamePlay.Instance.GameStatus == GameState.Play && mainscript.Instance.boxCatapult.GetComponent<Grid>().Busy != null && mainscript.Instance.newBall2 == null && Input.GetMouseButtonDown(0) && !GameObject.Find("Canvas").transform.Find("OutOfMoves").gameObject.activeSelf && !GameObject.Find("Canvas").transform.Find("GemsShop").gameObject.activeSelf && !GameObject.Find("Canvas").transform.Find("MenuComplete").gameObject.activeSelf && !GameObject.Find("Canvas").transform.Find("MenuGameOver").gameObject.activeSelf && !GameObject.Find("Canvas").transform.Find("MenuPreGameOver").gameObject.activeSelf && !GameObject.Find("Canvas").transform.Find("Tutorial").gameObject.activeSelf && !GameObject.Find("Canvas").transform.Find("PreTutorial").gameObject.activeSelf && !GameObject.Find("Canvas").transform.Find("MenuSettings").gameObject.activeSelf && !GameObject.Find("Canvas").transform.Find("Quit").gameObject.activeSelf && GamePlay.Instance.GameStatus != GameState.Pause && GamePlay.Instance.GameStatus != GameState.GameTutorial)
		{
			worldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// Clicks outside both y bands [-6.6, -5.8] and [-4.5, -3.1], with StopControl off,
			// take the first branch. For example, y = -2 plays "nisan" and schedules CheckEnd,
			// while y = -4 plays "hit" and schedules only Idle.
			if ((worldPos.y > -5.8f || worldPos.y < -6.6f) && (worldPos.y > -3.1f || worldPos.y < -4.5f) && !mainscript.StopControl)
			{
				anim.CrossFade("nisan", 0.1f);
				Invoke("Idle", 1f);
				Invoke("CheckEnd", 2f);
			}
			else
			{
				anim.CrossFade("hit", 0.1f);
				Invoke("Idle", 1f);
			}
		}
		if (!winActionTuna && GamePlay.Instance.GameStatus == GameState.Win)
		{
			anim.CrossFade("sevinc", 0.1f);
			winActionTuna = true;
		}
	}

	/// <summary>
	/// Runs 2 s after the first-branch click: with 0 remaining it plays "uzuntu" unless the game is
	/// won, otherwise it plays the win state only if already won.
	/// </summary>
	private void CheckEnd()
	{
		if (LevelData.LimitAmount == 0)
		{
			if (GamePlay.Instance.GameStatus != GameState.Win)
			{
				anim.CrossFade("uzuntu", 0.1f);
			}
		}
		else if (GamePlay.Instance.GameStatus == GameState.Win)
		{
			anim.CrossFade("sevinc", 0.1f);
		}
	}

	/// <summary>
	/// With 1 to 5 remaining it plays "endise"; with 0 or more than 5 it plays "idle". Neither
	/// plays once the game is won.
	/// </summary>
	private void Idle()
	{
		if (LevelData.LimitAmount <= 5 && LevelData.LimitAmount > 0)
		{
			if (GamePlay.Instance.GameStatus != GameState.Win)
			{
				anim.CrossFade("endise", 0.1f);
			}
		}
		else if (GamePlay.Instance.GameStatus != GameState.Win)
		{
			anim.CrossFade("idle", 0.1f);
		}
	}
}
