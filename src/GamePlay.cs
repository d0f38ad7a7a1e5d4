using System.Collections;
using UnityEngine;

/// <summary>
/// The state of the level in play. A win saves the stars and best score and opens MenuComplete
/// (or the level's win tutorial); running out of moves opens MenuPreGameOver; the Tutorial state
/// (after the goal panel) opens the level's tip.
/// </summary>
public class GamePlay : MonoBehaviour
{
    public static GamePlay Instance;
    GameState gameStatus;

    public GameState GameStatus
    {
        get { return gameStatus; }
        set
        {
            // A won level stays won: the win tutorials and menus that follow read Win.
            if (gameStatus == value || gameStatus == GameState.Win) return;
            gameStatus = value;
            if (value == GameState.Win)
                StartCoroutine(WinAction());
            else if (value == GameState.GameOver)
                StartCoroutine(LoseAction());
            else if (value == GameState.Tutorial)
                GameObject.Find("Canvas").transform.Find("Tutorial").gameObject.SetActive(true);
        }
    }

    void Awake()
    {
        Instance = this;
    }

    IEnumerator WinAction()
    {
        BoostVariables.resetBoostsGame();
        bool reward = PlayerPrefs.GetInt("RewadLevels") == 5;
        int level = mainscript.Instance.currentLevel;
        int stars = mainscript.Instance.stars = Mathf.Max(1, mainscript.Instance.StarsFor(mainscript.Score));
        string key = LevelsMap.StarsKey(level, reward);
        if (PlayerPrefs.GetInt(key) < stars)
            PlayerPrefs.SetInt(key, stars);
        PlayerPrefs.SetInt("LevelStarsEnd", stars);
        if (!reward)
        {
            if (PlayerPrefs.GetInt("Score" + level) < mainscript.Score)
                PlayerPrefs.SetInt("Score" + level, mainscript.Score);
            // The crown run grows with each new level won, up to the eagle (4).
            int crown = PlayerPrefs.GetInt("crownNumber");
            if (crown >= 1 && crown < 4 && level > PlayerPrefs.GetInt("lastOpenedLevel"))
                PlayerPrefs.SetInt("crownNumber", crown + 1);
        }
        PlayerPrefs.Save();
        yield return new WaitForSeconds(1.5f);
        // GameTutorial shows its own step after these wins and opens MenuComplete when closed.
        int changeBall = PlayerPrefs.GetInt("ChangeBall");
        if (!reward && ((level == 4 && (changeBall == 1 || changeBall == 3)) || level == 14))
            GameObject.Find("Canvas").transform.Find("GameTutorial").gameObject.SetActive(true);
        else
            GameObject.Find("Canvas").transform.Find("MenuComplete").gameObject.SetActive(true);
    }

    IEnumerator LoseAction()
    {
        GameObject outOfMoves = GameObject.Find("Canvas").transform.Find("OutOfMoves").gameObject;
        outOfMoves.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        outOfMoves.SetActive(false);
        GameObject.Find("Canvas").transform.Find("MenuPreGameOver").gameObject.SetActive(true);
    }
}
