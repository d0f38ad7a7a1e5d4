/*
 * Shows the tutorial overlay for the current level and moves per-feature tutorials forward through
 * progress flags stored in PlayerPrefs. Start either picks a popup by level number or closes the
 * overlay shortly afterwards through PlayingTutorial. OnEnable first hides every popup, mask and
 * animation child, then shows the steps that match the level, flags and game state. OnDisable
 * reacts to the stage that OnEnable saved, for example by opening the level-complete menu or
 * restoring a boost button, and otherwise resumes play. Game state is written to GamePlay.Instance
 * throughout, so the branch that runs also depends on whether the level has been won.
 */
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine;
using InitScriptName;

public class GameTutorial : MonoBehaviour
{
    public static GameTutorial Instance;
    [Header("Popup Tutorial Object")]
    public GameObject[] PopupTutorial;

    [Header("Mask Tutorial Object")]
    public GameObject[] MaskTutorial;

    [Header("Anim Tutorial Object")]
    public GameObject[] AnimTutorial;

    public GameObject Popup, Mask, Anim; 

    /// <summary>
    /// Set only in Start. Unity calls OnEnable before Start, so the first OnEnable still sees 0,
    /// and its level checks match only on later re-enables.
    /// </summary>
    int OpenLevel;
    /// <summary>
    /// Static, so the value outlives this object. Level 1 resets it to 0, and OnEnable shows the
    /// opening animation only while it is 0.
    /// </summary>
    public static int step = 0;
    void Start()
    {
        GamePlay.Instance.GameStatus = GameState.GameTutorial;
        // ---start tutorial level1---
        OpenLevel = mainscript.Instance.currentLevel;
        // Each listed level opens the shared popup with one PopupTutorial entry, so the array must
        // be long enough to hold it; level 4004, for example, needs index 19. Level 1 and any
        // unlisted level instead close the overlay after 0.1 seconds.
        switch (OpenLevel)
        {
           
            case 1: step = 0;
                Invoke("PlayingTutorial", 0.1f);
                break;
        

            case 2:
                {
                    Popup.SetActive(true);
                    PopupTutorial[1].SetActive(true);
                    break;
                }

            case 3:
                {
                    Popup.SetActive(true);
                    PopupTutorial[2].SetActive(true);
                    break;
                }

            // level 26
            case 26:
                {
                    Popup.SetActive(true);
                    PopupTutorial[8].SetActive(true);
                    break;
                }



            // -------level-35, 1st fireball booster tutorial------------
            case 35:
                {
                    Popup.SetActive(true);
                    PopupTutorial[10].SetActive(true);
                    break;
                }

            case 37:
                {
                    Popup.SetActive(true);
                    PopupTutorial[11].SetActive(true);
                    break;
                }


            case 39:
                {
                    Popup.SetActive(true);
                    PopupTutorial[12].SetActive(true);
                    break;
                }


            // -------level-98, Seed tutorial------------
            case 98:
                {
                    Popup.SetActive(true);
                    PopupTutorial[14].SetActive(true);
                    break;
                }

            case 4000:
                {
                    Popup.SetActive(true);
                    PopupTutorial[15].SetActive(true);
                    break;
                }

            case 4001:
                {
                    Popup.SetActive(true);
                    PopupTutorial[16].SetActive(true);
                    break;
                }

            case 4002:
                {
                    Popup.SetActive(true);
                    PopupTutorial[17].SetActive(true);
                    break;
                }
            case 4003:
                {
                    Popup.SetActive(true);
                    PopupTutorial[18].SetActive(true);
                    break;
                }
            case 4004:
                {
                    Popup.SetActive(true);
                    PopupTutorial[19].SetActive(true);
                    break;
                }
            default:
                {
                    Invoke("PlayingTutorial", 0.1f);
                    break;
                }

        }
        // ---end tutorial level1---

    }

    /// <summary>
    /// Every child is hidden first, so a step left on from an earlier activation does not stay
    /// visible next to the new one.
    /// </summary>
    void OnEnable()
    {
        // ---start tutorial hide element----
        for (int i = 0; i < PopupTutorial.Length; i++)
        {
            PopupTutorial[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < MaskTutorial.Length; i++)
        {
            MaskTutorial[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < AnimTutorial.Length; i++)
        {
            AnimTutorial[i].gameObject.SetActive(false);
        }

        if (Popup.activeSelf) {
            Popup.SetActive(false);
        }

        if (Mask.activeSelf)
        {
            Mask.SetActive(false);
        }

        if (Anim.activeSelf)
        {
            Anim.SetActive(false);
        }
        // ---end tutorial hide element----

        if (PlayerPrefs.GetInt("FiveBallTutorial") == 0 &&  GameObject.Find("Canvas").transform.Find("5BallsBoost").gameObject.activeSelf)
        {
            // This check has no return, so the five-balls mask can appear together with any later
            // step that also matches.
            Mask.SetActive(true);
            MaskTutorial[3].SetActive(true);
        }

        // ---start tutorial level1---
        if (OpenLevel == 1 && GamePlay.Instance.GameStatus == GameState.GameIntro && step == 0)
        {
            Anim.SetActive(true);
            AnimTutorial[0].SetActive(true);
            return;
        }
        // ---end tutorial level1---

        // ---start tutorial level4---
        if (OpenLevel == 4 && PlayerPrefs.GetInt("ChangeBall") == 0)
        {
            // Level 4 moves through the ChangeBall flag. At 0 it shows mask 0. At 1, after a win,
            // it shows popup 3 and saves 2, and OnDisable then opens MenuComplete and saves 3. At
            // 3, after a win, the overlay closes at once, and OnDisable again opens MenuComplete.
            Mask.SetActive(true);
            MaskTutorial[0].SetActive(true);
            GamePlay.Instance.GameStatus = GameState.GameTutorial;
            return;
        }

        if (OpenLevel == 4 && PlayerPrefs.GetInt("ChangeBall") == 1 && GamePlay.Instance.GameStatus == GameState.Win)
        {
            Popup.SetActive(true);
            PopupTutorial[3].SetActive(true);
            PlayerPrefs.SetInt("ChangeBall", 2);
            GamePlay.Instance.GameStatus = GameState.GameTutorial;
            return;
        }

        if (OpenLevel == 4 && PlayerPrefs.GetInt("ChangeBall") == 3 && GamePlay.Instance.GameStatus == GameState.Win)
        {
            // PlayingTutorial deactivates this object, so OnDisable runs immediately and opens
            // MenuComplete.
            PlayingTutorial();
            return;
        }
        // ---end tutorial level4---

        if (OpenLevel == 5 && PlayerPrefs.GetInt("ColorballTutorial") == 1)
        {
            // GameObject.Find only finds active objects, but Transform.Find also returns inactive
            // children, so these lookups reach Settings even while it is hidden, as long as Canvas
            // is active.
            if (GameObject.Find("Canvas").transform.Find("Settings").gameObject.activeSelf)
            {
                GameObject.Find("Canvas").transform.Find("Settings").gameObject.SetActive(false);
            }
           
            // Grants three ColorBall boosts under the enum's name, copies the new total into
            // InitScript and reloads the boost display. The flag then moves from 1 to 2, so the
            // grant is not repeated while the flag stays past 1.
            PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 3);
            InitScript.Instance.ColorBallBoost = PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString());
            InitScript.Instance.ReloadBoosts();
            Mask.SetActive(true);
            MaskTutorial[1].SetActive(true);
            GameObject.Find("Canvas").transform.Find("ColorBallBoost").transform.Find("Mask").gameObject.SetActive(true);
            PlayerPrefs.SetInt("ColorballTutorial", 2);
            GamePlay.Instance.GameStatus = GameState.GameTutorial;
            return;
        }

        if (OpenLevel == 14 && GamePlay.Instance.GameStatus == GameState.Win)
        {
            Popup.SetActive(true);
            PopupTutorial[6].SetActive(true);
            GamePlay.Instance.GameStatus = GameState.GameTutorial;
            return;
        }

        // Same flow as the level-5 ColorBall step, using FireBallBoost, mask 2 and the
        // FireballTutorial flag.
        if (OpenLevel == 15 && PlayerPrefs.GetInt("FireballTutorial") == 1)
        {
            if (GameObject.Find("Canvas").transform.Find("Settings").gameObject.activeSelf)
            {
                GameObject.Find("Canvas").transform.Find("Settings").gameObject.SetActive(false);
            }
           
            PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 3);
            InitScript.Instance.FireBallBoost = PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString());
            InitScript.Instance.ReloadBoosts();
            Mask.SetActive(true);
            MaskTutorial[2].SetActive(true);
            GameObject.Find("Canvas").transform.Find("FireBallBoost").transform.Find("Mask").gameObject.SetActive(true);
            PlayerPrefs.SetInt("FireballTutorial", 2);
            GamePlay.Instance.GameStatus = GameState.GameTutorial;
            return;
        }
    }

    /// <summary>
    /// The first matching branch returns. Play resumes through the final assignment to Playing only
    /// when no branch matches.
    /// </summary>
    void OnDisable()
    {
        // ---start tutorial level4---
        if (OpenLevel == 4 && PlayerPrefs.GetInt("ChangeBall") == 2 && GamePlay.Instance.GameStatus == GameState.Win)
        {
            GameObject.Find("Canvas").transform.Find("MenuComplete").gameObject.SetActive(true);
            PlayerPrefs.SetInt("ChangeBall", 3);
            return;
        }

        if (OpenLevel == 4 && PlayerPrefs.GetInt("ChangeBall") == 3 && GamePlay.Instance.GameStatus == GameState.Win)
        {
            GameObject.Find("Canvas").transform.Find("MenuComplete").gameObject.SetActive(true);
            return;
        }
        // ---end tutorial level4---

        if (OpenLevel == 14 && GamePlay.Instance.GameStatus == GameState.Win)
        {
            GameObject.Find("Canvas").transform.Find("MenuComplete").gameObject.SetActive(true);
            return;
        }

        // Undoes the level-5 step: hides the button's mask, brings Settings back, resumes play and
        // sets the flag to 3, so neither OnEnable nor OnDisable handles this step again.
        if (OpenLevel == 5 && PlayerPrefs.GetInt("ColorballTutorial") == 2)
        {
            GameObject.Find("Canvas").transform.Find("ColorBallBoost").transform.Find("Mask").gameObject.SetActive(false);
            if (!GameObject.Find("Canvas").transform.Find("Settings").gameObject.activeSelf)
            {
                GameObject.Find("Canvas").transform.Find("Settings").gameObject.SetActive(true);
            }

            GamePlay.Instance.GameStatus = GameState.Playing;
            PlayerPrefs.SetInt("ColorballTutorial", 3);
            return;
        }

        if (OpenLevel == 15 && PlayerPrefs.GetInt("FireballTutorial") == 2)
        {
            GameObject.Find("Canvas").transform.Find("FireBallBoost").transform.Find("Mask").gameObject.SetActive(false);
            if (!GameObject.Find("Canvas").transform.Find("Settings").gameObject.activeSelf)
            {
                GameObject.Find("Canvas").transform.Find("Settings").gameObject.SetActive(true);
            }

            GamePlay.Instance.GameStatus = GameState.Playing;
            PlayerPrefs.SetInt("FireballTutorial", 3);
            return;
        }

        GamePlay.Instance.GameStatus = GameState.Playing;
    }

    /// <summary>
    /// Button handler that plays the click sound, closes the overlay after 0.1 seconds and sets
    /// mainscript's dropDownTime to half a second past the current time.
    /// </summary>
    public void PlayTutorial()
    {
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        Invoke("PlayingTutorial", 0.1f);
        mainscript.Instance.dropDownTime = Time.time + 0.5f;
    }

    /// <summary>
    /// Deactivating runs OnDisable before the rest of this method. The analytics event is sent only
    /// when the saved Session is 1, StartUp.FireBaseTunnel is false and the saved OpenLevel key
    /// (not the field of the same name) is 2.
    /// </summary>
    public void PlayingTutorial()
    {
        gameObject.SetActive(false);
        if (PlayerPrefs.GetInt("Session") == 1 && !StartUp.FireBaseTunnel && PlayerPrefs.GetInt("OpenLevel") == 2)
        {
            Debug.Log("Firebase Events : " + "Tutorial_Play_Button");
            FireEvents.Instance.Tutorial_Play_Button();
        }
    }
}
