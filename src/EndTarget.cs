/*
 * On enable, shows the label for the current LevelData.mode in the saved language and plays a
 * swish. Stop plays two more sounds, sets GamePlay to the Tutorial state and hides this object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class EndTarget : MonoBehaviour {

    public Text label;
    public string[] labels;

    void OnEnable() {
        // labels holds blocks of three per language: English at 0, Turkish at 3, French at 6, and
        // so on to German at 30. The index is mode plus the block start, e.g. mode 1 in French
        // reads labels[7]. A language not listed leaves the text unchanged.
        switch (PlayerPrefs.GetString("GameLanguage")) {
            case "Turkish":
                label.text = labels[(int) LevelData.mode + 3];
                break;
            case "French":
                label.text = labels[(int) LevelData.mode + 6];
                break;
            case "Spanish":
                label.text = labels[(int) LevelData.mode + 9];
                break;
            case "Japanese":
                label.text = labels[(int) LevelData.mode + 12];
                break;
            case "Portuguese":
                label.text = labels[(int) LevelData.mode + 15];
                break;
            case "Chinese":
                label.text = labels[(int) LevelData.mode + 18];
                break;
            case "Korean":
                label.text = labels[(int) LevelData.mode + 21];
                break;
            case "Russian":
                label.text = labels[(int) LevelData.mode + 24];
                break;
            case "Arabic":
                label.text = labels[(int) LevelData.mode + 27];
                break;
            case "German":
                label.text = labels[(int) LevelData.mode + 30];
                break;
            case "English":
                label.text = labels[(int) LevelData.mode];
                break;
        }
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.swish[0]);
    }

    /// <summary>
    /// Sets the game state before deactivating this object, so play moves on to the tutorial state
    /// once the banner closes.
    /// </summary>
    public void Stop() {
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.swish[1]);
        GamePlay.Instance.GameStatus = GameState.Tutorial;
        gameObject.SetActive(false);
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.hit);
    }
}
