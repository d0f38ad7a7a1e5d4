using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// New levels come in stages, each opening on its date. The stage open now is saved as
/// "UnlockStage43" (0 at first); stage s makes levels 1..level[s] playable, and unlockDates[s] is
/// the date (DateTime.Parse form) stage s + 1 opens. A stage whose date has passed opens when the
/// player gets to it (activatePopup); until then NewLevelsTimer counts down to it in newLevels.
/// </summary>
public class LevelUnlockManager : MonoBehaviour
{
    public static LevelUnlockManager instance;

    /// <summary>The last level of each stage, in order.</summary>
    public int[] level;
    /// <summary>unlockDates[s]: when stage s + 1 opens.</summary>
    public string[] unlockDates;
    /// <summary>The countdown label NewLevelsTimer writes.</summary>
    public Text newLevels;
    /// <summary>The popup announcing that new levels have opened.</summary>
    public GameObject popup;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// The stage open now; a saved stage past the last one counts as the last.
    /// </summary>
    public int findStage()
    {
        return Mathf.Min(PlayerPrefs.GetInt("UnlockStage43"), level.Length - 1);
    }

    /// <summary>
    /// The first level not playable yet (where the map's end sign stands): one after the stage's
    /// last level.
    /// </summary>
    public int GetTotalLevel()
    {
        return level[findStage()] + 1;
    }

    /// <summary>
    /// True once the next stage's date has passed (never at the last stage).
    /// </summary>
    public bool isDateReached()
    {
        int stage = findStage();
        return stage < level.Length - 1 && DateTime.Now >= DateTime.Parse(unlockDates[stage]);
    }

    /// <summary>
    /// The time left until the next stage's date.
    /// </summary>
    public TimeSpan differenceTwoDate
    {
        get { return DateTime.Parse(unlockDates[findStage()]) - DateTime.Now; }
    }

    /// <summary>
    /// Opens the next stage.
    /// </summary>
    public void updateStage()
    {
        if (findStage() < level.Length - 1)
        {
            PlayerPrefs.SetInt("UnlockStage43", findStage() + 1);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// The next stage's date has come: the stage opens and the popup says so.
    /// </summary>
    public void activatePopup()
    {
        updateStage();
        popup.SetActive(true);
    }

    /// <summary>
    /// Back on the map with no menu open: MenuPlay for the next level when there is one to play;
    /// otherwise the next stage opens if its date has come, or the new-levels popup tells when
    /// (NewLevels2 while stages remain, NewLevels after the last).
    /// </summary>
    public void activateMenuPlay()
    {
        int lastOpenedLevel = PlayerPrefs.GetInt("lastOpenedLevel");
        if (lastOpenedLevel < GetTotalLevel() - 1)
        {
            PlayerPrefs.SetInt("OpenLevel", lastOpenedLevel + 1);
            GameObject.Find("Canvas").transform.Find("MenuPlay").gameObject.SetActive(true);
        }
        else if (isDateReached())
        {
            activatePopup();
        }
        else if (level.Length - 1 > findStage())
        {
            GameObject.Find("Canvas").transform.Find("NewLevels2").gameObject.SetActive(true);
        }
        else
        {
            GameObject.Find("Canvas").transform.Find("NewLevels").gameObject.SetActive(true);
        }
    }
}
