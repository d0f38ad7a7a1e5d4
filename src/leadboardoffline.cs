/*
 * Writes the saved score for the level in OpenLevel into a text label every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class leadboardoffline : MonoBehaviour
{
    public Image icon;
    public Text playerName;
    public Text score;
    // Update is called once per frame
    void Update()
    {
        if (SceneManager.GetActiveScene().name != "menu")
        {
            if (SceneManager.GetActiveScene().name != "game")
            {
                // Outside the menu and game scenes, a level past lastOpenedLevel shows 0.
                // Otherwise the score is read from the key Score plus the level number, e.g.
                // Score12, and falls back to mainscript.Score when that key holds no value.
                if (PlayerPrefs.GetInt("OpenLevel") > PlayerPrefs.GetInt("lastOpenedLevel"))
                {
                    score.text = "0";
                }
                else
                {
                    score.text = PlayerPrefs.GetInt("Score" + PlayerPrefs.GetInt("OpenLevel"), mainscript.Score).ToString();
                }
            }
            else
            {
                score.text = PlayerPrefs.GetInt("Score" + PlayerPrefs.GetInt("OpenLevel"), mainscript.Score).ToString();
            }
        }
        else
        {
            score.text = PlayerPrefs.GetInt("Score" + PlayerPrefs.GetInt("OpenLevel"), mainscript.Score).ToString();
        }
    }
}
