/*
 * Moves a marker across the rewarded-level map from the previous level's PathPivot to the next
 * level's. A second after it arrives, the marker opens MenuPlay, and OpenPlayMenu first saves the
 * target level to OpenLevel_reward. When lastOpenedLevel is 11, the marker is instead placed on
 * the last pivot and RewardMenuGift is shown once no loading screen is visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class RewardIconMove : MonoBehaviour
{
    private string level = "";
    private string previousLevel = "";

    private Transform firstPos;
    private Transform lastPos;

    private float StartTime;
    private float TotalDistanceToDestination;

    public int lastOpenedLevel = 0;

    private bool isCalled = false;
    private bool openMenu = false;
    // Start is called before the first frame update
    void Start()
    {       
        // This is the next level to open, so a saved value of 3 gives 4. With no key saved, GetInt
        // returns 0 and this becomes 1.
        lastOpenedLevel = PlayerPrefs.GetInt("lastOpenedLevel_rewarded") + 1;

        // Names are padded to two digits, which is why the two cut-offs differ: saved 8 gives
        // Level09 and Level08, and saved 9 gives Level10 and Level09.
        if (PlayerPrefs.GetInt("lastOpenedLevel_rewarded") <= 8)
            level = "Level0" + (PlayerPrefs.GetInt("lastOpenedLevel_rewarded") + 1).ToString();
        else
            level = "Level" + (PlayerPrefs.GetInt("lastOpenedLevel_rewarded") + 1).ToString();

        if (PlayerPrefs.GetInt("lastOpenedLevel_rewarded") <= 9)
            previousLevel = "Level0" + PlayerPrefs.GetInt("lastOpenedLevel_rewarded").ToString();
        else
            previousLevel = "Level" + PlayerPrefs.GetInt("lastOpenedLevel_rewarded").ToString();

        // At 0 there is no previous level, so the pivots stay unset and Update opens the menu
        // without moving the marker.
        if (PlayerPrefs.GetInt("lastOpenedLevel_rewarded") > 0)
        {
            firstPos = GameObject.Find("LevelsMap").transform.Find("Levels").transform.Find(previousLevel).transform.Find("PathPivot").gameObject.transform;
            lastPos = GameObject.Find("LevelsMap").transform.Find("Levels").transform.Find(level).transform.Find("PathPivot").gameObject.transform;

            StartTime = Time.time;
            TotalDistanceToDestination = Vector3.Distance(firstPos.position, lastPos.position);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (lastOpenedLevel != 11)
        {
            if (PlayerPrefs.GetInt("lastOpenedLevel_rewarded") > 0)
            {
                // Fraction grows by 1/distance each second, so the marker travels one world unit
                // per second. Lerp clamps at 1, so the position reaches lastPos exactly and the
                // move ends.
                float Fraction = (Time.time - StartTime) / TotalDistanceToDestination;
                transform.position = Vector3.Lerp(firstPos.position, lastPos.position, Fraction);

                if (transform.position == lastPos.position)
                {
                    // The openMenu flag keeps OpenPlayMenu from being scheduled again on later
                    // frames.
                    if(!openMenu)
                    {
                        Invoke("OpenPlayMenu", 1);
                        openMenu = true;
                    }
                }
            }
            else
            {
                if (!openMenu)
                {
                    Invoke("OpenPlayMenu", 1);
                    openMenu = true;
                }
            }
        }
        else
        {
            if (!isCalled)
            {
                transform.position = lastPos.position;
                // While LoadingOpen is visible, isCalled stays false, so this check is retried
                // every frame until loading ends.
                if (GameObject.Find("Canvas").transform.Find("LoadingOpen").gameObject.activeSelf)
                {
                    return;
                }
                else
                {
                    isCalled = true;
                    GameObject.Find("Canvas").transform.Find("RewardMenuGift").gameObject.SetActive(true);
                }
            }
        }
    }

    void OpenPlayMenu()
    {
        PlayerPrefs.SetInt("OpenLevel_reward", lastOpenedLevel);
        PlayerPrefs.Save();

        GameObject.Find("Canvas").transform.Find("MenuPlay").gameObject.SetActive(true);
    }
}
