/*
 * Prepares the booster selection menu shown on game over. On enable, it unlocks boosters according
 * to the saved level and picks the normal or unlimited lives display; in the game scene, Update
 * mirrors the unlimited lives timer text each frame.
 */
using InitScriptName;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class menugameoverselectbooster : MonoBehaviour
{
    public GameObject[] boosts;

    public GameObject[] locksBoosts;

    public Text UnlimitedTimer;

    private void OnEnable()
    {
        // Unlocks only and never relocks: index 1 from level 7, index 2 from level 17. Index 0 is
        // not touched here, and both arrays need at least three entries.
        if (PlayerPrefs.GetInt("lastOpenedLevel") >= 7)
        {
            locksBoosts[1].SetActive(false);
            boosts[1].SetActive(true);
        }

        if (PlayerPrefs.GetInt("lastOpenedLevel") >= 17)
        {
            locksBoosts[2].SetActive(false);
            boosts[2].SetActive(true);
        }

        switch (InitScript.Instance.LifesUnlimited)
        {
            case 0:
                GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").transform.Find("Lifes")
                    .gameObject.SetActive(true);
                GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").transform
                    .Find("LifesUnlimited").gameObject.SetActive(false);
                break;
            case 1:
                GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").transform.Find("Lifes")
                    .gameObject.SetActive(false);
                GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").transform
                    .Find("LifesUnlimited").gameObject.SetActive(true);
                break;
        }
    }

    private void Update()
    {
        // Outside the scene named game, the label is not updated.
        if (SceneManager.GetActiveScene().name == "game" && InitScript.Instance.LifesUnlimited == 1)
        {
            UnlimitedTimer.text = GameObject.Find("Canvas").transform.Find("LifesUnlimited")
                .transform.Find("Image").transform.Find("LifesTimerUnlimited").GetComponent<Text>().text;
        }
    }
}
