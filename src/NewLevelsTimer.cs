/*
 * Shows a countdown until a new stage of levels unlocks, in the label
 * LevelUnlockManager.instance.newLevels. The seconds left are read from the manager's
 * differenceTwoDate on start and on each enable. Each frame they are turned into days, hours or a
 * clock string in the stored game language, and reduced by the frame time. When the count reaches
 * zero and the manager says the date is reached, the popup is shown and this object deactivates
 * itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewLevelsTimer : MonoBehaviour
{

	int days, hours, minutes, seconds;
	float timer;
	float today = System.DateTime.Now.Ticks;
	int stage;

	double lefttime;
	System.TimeSpan span;
	System.DateTime unlockDate;
	float difLevelUnlock;

    string timeLocalize;


	void Start()
	{
        // The stage index comes from PlayerPrefs (0 if unset) and must be a valid index into
        // unlockDates. The date string must parse, or Start throws.
        stage = PlayerPrefs.GetInt("UnlockStage43");

        timer = System.DateTime.Parse(LevelUnlockManager.instance.unlockDates[stage]).Ticks;
		unlockDate = System.DateTime.Parse(LevelUnlockManager.instance.unlockDates[stage]);
		today = System.DateTime.Now.Ticks;
		// Seconds until unlockDate, positive while the date is ahead. An unlock 90 s away gives 90.
		lefttime = (-1) * System.DateTime.Now.Subtract(unlockDate).TotalSeconds;	

		// The displayed countdown comes from differenceTwoDate, not from unlockDate. It is read again
		// on each enable, so time spent hidden comes from the manager.
		difLevelUnlock = (float)LevelUnlockManager.instance.differenceTwoDate.TotalSeconds;

	}

	/// <summary>
	/// When Start has not run yet, unlockDate still holds its default value, so lefttime is
	/// relative to that default.
	/// </summary>
	void OnEnable () 
	{
		lefttime = (-1) * System.DateTime.Now.Subtract(unlockDate).TotalSeconds;

		difLevelUnlock = (float)LevelUnlockManager.instance.differenceTwoDate.TotalSeconds;
	}

	void Update ()
	{
		// Negative remaining time is treated as zero, so the display stops at 00:00:00.
		if (difLevelUnlock < 0) difLevelUnlock = 0;
		// hours counts whole hours in the full span, not the part left after days, so it is only
		// shown once days is 0. For example, 5000 s gives 0 days and 1 hour. 3000 s gives 0 hours,
		// 50 minutes and 0 seconds, shown as "00:50:00".
		days = Mathf.FloorToInt(difLevelUnlock / (86400f));
		hours = Mathf.FloorToInt(difLevelUnlock / (3600f));
        minutes = Mathf.FloorToInt((difLevelUnlock - (hours * 3600)) / 60);
		seconds = Mathf.FloorToInt(difLevelUnlock - (hours * 3600) - minutes * 60);

     
        // Only the largest unit is shown: days, else hours, else the clock string.
        if (days > 0)
        {
           


            // A language not listed here leaves the label unchanged from the last frame. An unset
            // preference returns an empty string, which matches no case.
            switch (PlayerPrefs.GetString("GameLanguage"))
            {
                case "Turkish":
                    LevelUnlockManager.instance.newLevels.text = days + " Gün";
                    break;
                case "French":
                    LevelUnlockManager.instance.newLevels.text = days + " Jours";
                        break;
                case "Spanish":
                    LevelUnlockManager.instance.newLevels.text = days + " días";
                        break;
                case "Japanese":
                    LevelUnlockManager.instance.newLevels.text = days + " 日";
                        break;
                case "Portuguese":
                    LevelUnlockManager.instance.newLevels.text = days + " dias";
                        break;
                case "Chinese":
                    LevelUnlockManager.instance.newLevels.text = days + " 天";
                        break;
                case "Korean":
                    LevelUnlockManager.instance.newLevels.text = days + " 일";
                        break;
                case "English":
                    LevelUnlockManager.instance.newLevels.text = days + " Days";
                        break;
                case "German":
                    LevelUnlockManager.instance.newLevels.text = days + " Tage";
                        break;
                case "Arabic":
                    LevelUnlockManager.instance.newLevels.text = " أيام " + days;
                        break;
                case "Russian":
                    LevelUnlockManager.instance.newLevels.text = days + " дней";
                        break;
                case "Italian":
                    LevelUnlockManager.instance.newLevels.text = days + " giorni";
                    break;
            }

        }
		else if (hours > 0)
        {          

            switch (PlayerPrefs.GetString("GameLanguage"))
            {
                case "Turkish":
                    LevelUnlockManager.instance.newLevels.text = hours + " Saat";
                    break;
                case "French":
                    LevelUnlockManager.instance.newLevels.text = hours + " heures";
                    break;
                case "Spanish":
                    LevelUnlockManager.instance.newLevels.text = hours + " horas";
                    break;
                case "Japanese":
                    LevelUnlockManager.instance.newLevels.text = hours + " 時間";
                    break;
                case "Portuguese":
                    LevelUnlockManager.instance.newLevels.text = hours + " horas";
                    break;
                case "Chinese":
                    LevelUnlockManager.instance.newLevels.text = hours + " 个小时";
                    break;
                case "Korean":
                    LevelUnlockManager.instance.newLevels.text = hours + " 시간";
                    break;
                case "English":
                    LevelUnlockManager.instance.newLevels.text = hours + " Hours";
                    break;
                case "German":
                    LevelUnlockManager.instance.newLevels.text = hours + " Std.";
                    break;
                case "Arabic":
                    LevelUnlockManager.instance.newLevels.text = " ساعات " + hours;
                    break;
                case "Italian":
                    LevelUnlockManager.instance.newLevels.text = hours + " ore";
                    break;
                case "Russian":
                    LevelUnlockManager.instance.newLevels.text = hours + " часа";
                    break;
            }
        }
		else

            LevelUnlockManager.instance.newLevels.text = string.Format("{0:00}:{1:00}:{2:00}", hours, minutes, seconds);

        // Counting down after the display means the label shows the value from before this frame's
        // decrement.
        TimeCount(Time.deltaTime);
    }

    private void TimeCount(float tick)
    {
        // At zero the count no longer decreases. While isDateReached() returns false, this branch
        // is checked again every frame.
        if (difLevelUnlock <= 0)
        {
            if (LevelUnlockManager.instance.isDateReached())
            {
                LevelUnlockManager.instance.activatePopup();
                this.gameObject.SetActive(false);
            }

            return;
        }

        // Reducing by Time.deltaTime makes the count follow scaled game time, so it pauses when
        // timeScale is 0.
        difLevelUnlock -= tick;

    }





}
