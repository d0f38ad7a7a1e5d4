/*
 * Turns on the localized coming-soon object that matches the language saved in PlayerPrefs, once
 * at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class ComingSoon : MonoBehaviour
{
    /// <summary>
    /// One entry per language in the order the switch below uses, with English at index 6, so at
    /// least eleven entries are needed.
    /// </summary>
    public GameObject[] comingSoonObj;
    // Start is called before the first frame update
    void Start()
    {
        // Only one object is turned on, and none are turned off here. Any saved language not
        // listed, Chinese included, falls back to the English object at index 6.
        switch (PlayerPrefs.GetString("GameLanguage"))
        {
            case "Turkish":
                comingSoonObj[0].gameObject.SetActive(true);   
                break;
            case "French":
                comingSoonObj[1].gameObject.SetActive(true);
                break;
            case "Spanish":
                comingSoonObj[2].gameObject.SetActive(true);
                break;
            case "Japanese":
                comingSoonObj[3].gameObject.SetActive(true);
                break;
            case "Portuguese":
                comingSoonObj[4].gameObject.SetActive(true);
                break;
            case "Korean":
                comingSoonObj[5].gameObject.SetActive(true);
                break;
            case "English":
                comingSoonObj[6].gameObject.SetActive(true);
                break;
            case "Russian":
                comingSoonObj[7].gameObject.SetActive(true);
                break;
            case "Arabic":
                comingSoonObj[8].gameObject.SetActive(true);
                break;
            case "German":
                comingSoonObj[9].gameObject.SetActive(true);
                break;
            case "Italian":
                comingSoonObj[10].gameObject.SetActive(true);
                break;
            default:
                comingSoonObj[6].gameObject.SetActive(true);
                break;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
