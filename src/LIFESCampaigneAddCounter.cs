/*
 * Counts down a timed sale campaign, active while the PlayerPrefs key SuperSaleCampaigne is 5, and
 * shows the time left as hh:mm:ss. The seconds left are kept in InitScript.RestLifeTimer2 and the
 * last exit moment in InitScript.DateOfExit2, so the count carries across pauses and disables.
 * Update first catches up on the time spent away, then subtracts Time.deltaTime every frame until
 * the campaign ends.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class LIFESCampaigneAddCounter : MonoBehaviour
{
	/// <summary>
	/// Full campaign length in seconds (21600 s is six hours). It is both the catch-up cutoff and
	/// the refill value.
	/// </summary>
	private float TotalTimeForRestLife = 21600f;

	private Text text;

	private static float TimeLeft;

	private bool startTimer;

	private DateTime templateTime;
	private void Start()
	{
		this.text = base.GetComponent<Text>();
	}

	private bool CheckPassedTime()
	{
		print(InitScriptName.InitScript.DateOfExit2);
		// A missing or default exit date counts as "just now", so the elapsed time is zero.
		bool flag = InitScriptName.InitScript.DateOfExit2 == "" || InitScriptName.InitScript.DateOfExit2 == default(DateTime).ToString();
		if (flag)
		{
			InitScriptName.InitScript.DateOfExit2 = DateTime.Now.ToString();
		}
		DateTime dateTime = DateTime.Parse(InitScriptName.InitScript.DateOfExit2);
		// If the player was away longer than the full length, the timer is zeroed and false is
		// returned, so counting does not start.
		bool flag2 = DateTime.Now.Subtract(dateTime).TotalSeconds > (double)this.TotalTimeForRestLife;
		bool result;
		if (flag2)
		{
			InitScriptName.InitScript.RestLifeTimer2 = 0f;
			result = false;
		}
		else
		{
			this.TimeCount((float)DateTime.Now.Subtract(dateTime).TotalSeconds);
			result = true;
		}
		return result;
	}

	private void TimeCount(float tick)
	{
		// An empty timer is refilled to 21600 before the tick, so a new campaign counts down from
		// the full length.
		bool flag = InitScriptName.InitScript.RestLifeTimer2 <= 0f;
		if (flag)
		{
			this.ResetTimer();
		}
		InitScriptName.InitScript.RestLifeTimer2 -= tick;
		// At one second or less, the campaign is switched off, its panel is hidden and the timer
		// is refilled.
		bool flag2 = InitScriptName.InitScript.RestLifeTimer2 <= 1f && PlayerPrefs.GetInt("SuperSaleCampaigne") == 5;
		if (flag2)
		{
			UnityEngine.Debug.Log("Süre Bitince Olacak Olan");
			PlayerPrefs.SetInt("SuperSaleCampaigne", 0);
			GameObject.Find("Canvas").transform.Find("SuperCamp").gameObject.SetActive(false);
			this.ResetTimer();
		}
	}

	public void ResetTimer()
	{
		InitScriptName.InitScript.RestLifeTimer2 = this.TotalTimeForRestLife;
	}

	private void Update()
	{
		bool flag = !this.startTimer && DateTime.Now.Subtract(DateTime.Now).Days == 0;
		if (flag)
		{
			InitScriptName.InitScript.DateOfRestLife2 = DateTime.Now;
			bool flag2 = PlayerPrefs.GetInt("SuperSaleCampaigne") == 5 && this.CheckPassedTime();
			if (flag2)
			{
				this.startTimer = true;
			}
		}
		bool flag3 = this.startTimer;
		if (flag3)
		{
			this.TimeCount(Time.deltaTime);
		}
		bool activeSelf = base.gameObject.activeSelf;
		if (activeSelf)
		{
			bool flag4 = PlayerPrefs.GetInt("SuperSaleCampaigne") == 5;
			if (flag4)
			{
				// Example: 3725 s gives 62 minutes, 1 hour, 5 seconds and 2 leftover minutes,
				// shown as 01:02:05.
				int num = Mathf.FloorToInt(InitScriptName.InitScript.RestLifeTimer2 / 60f);
				int num2 = Mathf.FloorToInt((float)num / 60f);
				int num3 = Mathf.FloorToInt(InitScriptName.InitScript.RestLifeTimer2 - (float)num * 60f);
				int num4 = Mathf.FloorToInt((float)(num - num2 * 60));
				this.text.enabled = true;
				this.text.text = string.Format("{0:00}:{1:00}:{2:00}", num2, num4, num3) ?? "";
			}
			bool flag5 = this.text.text == "00:00:00";
			if (flag5)
			{
				GameObject.Find("Canvas").transform.Find("SuperCamp").gameObject.SetActive(false);
				PlayerPrefs.SetInt("SuperSaleCampaigne", 0);
			}
		}
	}

	private void OnApplicationPause(bool pauseStatus)
	{
		bool flag = pauseStatus;
		if (flag)
		{
			InitScriptName.InitScript.DateOfExit2 = DateTime.Now.ToString();
		}
		else
		{
			// Clearing the flag on resume makes the next Update repeat the catch-up from
			// DateOfExit2.
			this.startTimer = false;
		}
	}

	private void OnEnable()
	{
		this.startTimer = false;
	}

	private void OnDisable()
	{
		InitScriptName.InitScript.DateOfExit2 = DateTime.Now.ToString();
	}
}
