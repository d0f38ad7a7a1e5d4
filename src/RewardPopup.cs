/*
 * When the popup is enabled, the saved RG_number decides which of two prepared sets (image,
 * heading, description and button) is shown.
 */
using UnityEngine;

public class RewardPopup : MonoBehaviour
{
    public GameObject[] gameImage;
    public GameObject[] headText;
    public GameObject[] descText;
    public GameObject[] button;
    
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnEnable()
    {
        switch (PlayerPrefs.GetInt("RG_number"))
        {
            // Values 1, 5, 9 up to 53 (one more than a multiple of four) show set 0. Each array
            // needs at least two entries.
            case 1:
            case 5:
            case 9:
            case 13:
            case 17:
            case 21:
            case 25:
            case 29:
            case 33:
            case 37:
            case 41:
            case 45:
            case 49:
            case 53:
                headText[0].gameObject.SetActive(true);
                descText[0].gameObject.SetActive(true);
                gameImage[0].gameObject.SetActive(true);
                button[0].gameObject.SetActive(true);
                break;
            // Values 3, 7 up to 51 show set 1.
            case 3:
            case 7:
            case 11:
            case 15:
            case 19:
            case 23:
            case 27:
            case 31:
            case 35:
            case 39:
            case 43:
            case 47:
            case 51:
                headText[1].gameObject.SetActive(true);
                descText[1].gameObject.SetActive(true);
                gameImage[1].gameObject.SetActive(true);
                button[1].gameObject.SetActive(true);
                break;
            // Even numbers, 0 when the key is missing, and values past 53 hide the popup itself.
            default:
                gameObject.SetActive(false);
                break;
        }
    }
}
