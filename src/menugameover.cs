/*
 * Prepares the game-over panel each time it is enabled. It shows either the life counter or the
 * unlimited-lives panel and logs Facebook app events: No_Heart when no lives are left, and
 * Total_Stars every time. It reveals one of two cross-promotion close buttons, chosen by
 * AdmostStart's amazon flag. A RewadLevels value of 5 marks reward-game mode, which changes the
 * indices sent with the events. Update copies the unlimited-life timer text each frame.
 */
using InitScriptName;

using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class menugameover : MonoBehaviour
{
    public Text UnlimitedTimer;

    public GameObject androidCross;
    public GameObject iosCross;

    // Use this for initialization
    void Start()
    {

    }
    private void OnEnable()
    {
        // Values other than 0 and 1 leave both panels as they were.
        switch (InitScript.Instance.LifesUnlimited)
        {
            case 0:
                GameObject.Find("Canvas").transform.Find("MenuGameOver").transform.Find("Lifes").gameObject.SetActive(true);
                GameObject.Find("Canvas").transform.Find("MenuGameOver").transform.Find("LifesUnlimited").gameObject.SetActive(false);
                break;
            case 1:
                GameObject.Find("Canvas").transform.Find("MenuGameOver").transform.Find("Lifes").gameObject.SetActive(false);
                GameObject.Find("Canvas").transform.Find("MenuGameOver").transform.Find("LifesUnlimited").gameObject.SetActive(true);
                break;
        }

        // Integer division pairs game numbers: RG_number 1 and 2 both give 1, and 3 gives 2.
        int game_index = (PlayerPrefs.GetInt("RG_number") + 1) / 2;
        int gems = InitScript.Gems;
        int lifes = InitScript.Lifes;

        int level_index = PlayerPrefs.GetInt("lastOpenedLevel") + 1;
        // Reward-game mode keeps its own last-opened counter, used in its own branch below.
        int level_index_rewarded = PlayerPrefs.GetInt("lastOpenedLevel_rewarded") + 1;

        if (lifes < 1)
        {
            Debug.Log("canım benim : " + InitScript.Lifes + "level : " + level_index);
            if (PlayerPrefs.GetInt("RewadLevels") == 5)
            {
                int game_index_2 = (PlayerPrefs.GetInt("RG_number") + 1) / 2;
                LogNo_HeartEvent(game_index_2, level_index, 1);
            }
            else
            {
                // Outside reward mode, game index 0 is sent.
                LogNo_HeartEvent(0, level_index, 1);
            }
        }

        if (PlayerPrefs.GetInt("RewadLevels") == 5)
        {
            // The gem count is sent both as a parameter and as the summed value.
            LogTotal_StarsEvent(gems, game_index, level_index_rewarded, gems);
        }
        else
        {
            LogTotal_StarsEvent(gems, 0, level_index, gems);
        }

        // amazon false shows the Android cross, otherwise the iOS one; neither is hidden here.
        if (AdmostStart.Instance.amazon == false)
        {
            if (androidCross.activeSelf == false)
                androidCross.SetActive(true);
        }
        else
        {
            if (iosCross.activeSelf == false)
                iosCross.SetActive(true);
        }
    }

    private void OnDisable()
    {

    }

    void Update()
    {
        if (InitScript.Instance.LifesUnlimited == 1)
        {
            // Copies the timer text from the shared LifesUnlimited panel so both displays match.
            UnlimitedTimer.text = GameObject.Find("Canvas").transform.Find("LifesUnlimited").transform.Find("Image").transform.Find("LifesTimerUnlimited").GetComponent<Text>().text;
        }
    }

    #region Analytics Events
    /* Event Name: No_Heart */
    public void LogNo_HeartEvent(int game_index, int level_index, double valToSum)
    {
        Dictionary<string, object> eventParams = new Dictionary<string, object>();
        eventParams["game_index"] = game_index;
        eventParams["level_index"] = level_index;

        // The double is narrowed to a nullable float, which is what the SDK's value argument
        // takes.
        Facebook.Unity.FB.LogAppEvent(
          "No_Heart",
          (float?)valToSum,
          eventParams
        );
    }
    /* Event Name: Total_Stars */
    public void LogTotal_StarsEvent(int gems, int game_index, int level_index, double valToSum)
    {
        Dictionary<string, object> eventParams = new Dictionary<string, object>();
        eventParams["gems"] = gems;
        eventParams["game_index"] = game_index;
        eventParams["level_index"] = level_index;

        Facebook.Unity.FB.LogAppEvent(
          "Total_Stars",
          (float?)valToSum,
          eventParams
        );
    }
    #endregion

}
