/*
 * Shows an extra tutorial text and picture on levels 27 and 39; otherwise it starts play and hides
 * itself. Start reads the saved language first and the level second. Every language owns two
 * consecutive entries in one labels array, one for each level, while both pictures are shared by
 * all languages. Only a language that matches a case can close the tutorial, because the level
 * checks sit inside the language cases.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tutorial2 : MonoBehaviour
{
    /// <summary>
    /// Keeps its current text whenever no language case matches.
    /// </summary>
    public Text label;
    public Image picture;
    /// <summary>
    /// Entry 0 serves level 27 and entry 1 serves level 39 for every language, so the array needs
    /// at least two sprites.
    /// </summary>
    public Sprite[] pictures;


    /// <summary>
    /// The layout is two entries per language: English 0–1, Turkish 2–3, French 4–5, Spanish 6–7,
    /// Japanese 8–9, Portuguese 10–11, Chinese 12–13, Korean 14–15, German 16–17, Arabic 18–19,
    /// Russian 20–21.
    /// </summary>
    public string[] labels;

    // Start is called before the first frame update
    void Start()
    {
        var levelId = mainscript.Instance.currentLevel;
        // GetString gives an empty string for a missing key. That matches no case, so neither the
        // tutorial nor the game state changes, and the object stays active even on levels other
        // than 27 and 39.
        var lang = PlayerPrefs.GetString("GameLanguage");

        // Unlike Tutorial, Russian, Arabic and German read their own entries here rather than the
        // English ones.
        switch (lang)
        {
            // Each language case follows one pattern: entry 2n for level 27 and 2n+1 for level 39,
            // where n is the language's slot in the layout.
            case "Turkish":

                switch (levelId)
                {
                    // Level 27 takes Turkish entry 2 and the first picture.
                    case 27:
                        label.text = labels[2];
                        picture.sprite = pictures[0];
                        // Breaking out leaves the object active with that level's text and
                        // picture, and the game status unchanged.
                        break;

                    case 39:
                        label.text = labels[3];
                        picture.sprite = pictures[1];
                        break;

                    // For any other level, this sets the status to Playing and turns the object
                    // off, so the tutorial never shows there.
                    default:
                        // The status is set before deactivating. These default branches are the
                        // only place this component starts play, since the level 27 and 39
                        // branches leave the status alone.
                        GamePlay.Instance.GameStatus = GameState.Playing;
                        gameObject.SetActive(false);
                        break;

                };
                // The semicolon after the inner switch is an empty statement and has no effect.
                break;
            case "French":

                switch (levelId)
                {
                    case 27:
                        label.text = labels[4];
                        picture.sprite = pictures[0];
                        break;

                    case 39:
                        label.text = labels[5];
                        picture.sprite = pictures[1];
                        break;

                    default:
                        GamePlay.Instance.GameStatus = GameState.Playing;
                        gameObject.SetActive(false);
                        break;

                };
                break;
            case "Spanish":

                switch (levelId)
                {
                    case 27:
                        label.text = labels[6];
                        picture.sprite = pictures[0];
                        break;

                    case 39:
                        label.text = labels[7];
                        picture.sprite = pictures[1];
                        break;

                    default:
                        GamePlay.Instance.GameStatus = GameState.Playing;
                        gameObject.SetActive(false);
                        break;

                };
                break;
            case "Japanese":

                switch (levelId)
                {
                    case 27:
                        label.text = labels[8];
                        picture.sprite = pictures[0];
                        break;

                    case 39:
                        label.text = labels[9];
                        picture.sprite = pictures[1];
                        break;

                    default:
                        GamePlay.Instance.GameStatus = GameState.Playing;
                        gameObject.SetActive(false);
                        break;

                };
                break;
            case "Portuguese":

                switch (levelId)
                {
                    case 27:
                        label.text = labels[10];
                        picture.sprite = pictures[0];
                        break;

                    case 39:
                        label.text = labels[11];
                        picture.sprite = pictures[1];
                        break;

                    default:
                        GamePlay.Instance.GameStatus = GameState.Playing;
                        gameObject.SetActive(false);
                        break;

                };
                break;
            case "Chinese":

                switch (levelId)
                {
                    case 27:
                        label.text = labels[12];
                        picture.sprite = pictures[0];
                        break;

                    case 39:
                        label.text = labels[13];
                        picture.sprite = pictures[1];
                        break;

                    default:
                        GamePlay.Instance.GameStatus = GameState.Playing;
                        gameObject.SetActive(false);
                        break;

                };
                break;
            case "Korean":

                switch (levelId)
                {
                    case 27:
                        label.text = labels[14];
                        picture.sprite = pictures[0];
                        break;

                    case 39:
                        label.text = labels[15];
                        picture.sprite = pictures[1];
                        break;

                    default:
                        GamePlay.Instance.GameStatus = GameState.Playing;
                        gameObject.SetActive(false);
                        break;

                };
                break;
            // German, Arabic and Russian take 16–17, 18–19 and 20–21, the last slots of the array.
            case "German":

                switch (levelId)
                {
                    case 27:
                        label.text = labels[16];
                        picture.sprite = pictures[0];
                        break;

                    case 39:
                        label.text = labels[17];
                        picture.sprite = pictures[1];
                        break;

                    default:
                        GamePlay.Instance.GameStatus = GameState.Playing;
                        gameObject.SetActive(false);
                        break;

                };
                break;
            case "Arabic":

                switch (levelId)
                {
                    case 27:
                        label.text = labels[18];
                        picture.sprite = pictures[0];
                        break;

                    case 39:
                        label.text = labels[19];
                        picture.sprite = pictures[1];
                        break;

                    default:
                        GamePlay.Instance.GameStatus = GameState.Playing;
                        gameObject.SetActive(false);
                        break;

                };
                break;
            // Russian reads the last pair, entries 20 and 21, which sets the array's minimum
            // length at 22.
            case "Russian":

                switch (levelId)
                {
                    case 27:
                        label.text = labels[20];
                        picture.sprite = pictures[0];
                        break;

                    case 39:
                        label.text = labels[21];
                        picture.sprite = pictures[1];
                        break;

                    default:
                        GamePlay.Instance.GameStatus = GameState.Playing;
                        gameObject.SetActive(false);
                        break;

                };
                break;
            // English is matched last but uses the first two entries.
            case "English":

                switch (levelId)
                {
                    case 27:
                        label.text = labels[0];
                        picture.sprite = pictures[0];
                        break;

                    case 39:
                        label.text = labels[1];
                        picture.sprite = pictures[1];
                        break;

                    default:
                        GamePlay.Instance.GameStatus = GameState.Playing;
                        gameObject.SetActive(false);
                        break;

                };
                break;
        }

        



    }

   

    
}
