/*
 * When the component starts, it turns on one of twelve objects chosen by the language name stored
 * under the GameLanguage PlayerPrefs key. A missing key reads as an empty string; it and any
 * unlisted name match no case, so nothing is activated.
 */
using UnityEngine;

public class firedouble : MonoBehaviour
{
   /// <summary>
   /// Each object is assigned in the Inspector and paired with one switch case, from double1 for
   /// Turkish through double12 for Italian.
   /// </summary>
   public GameObject double1;
    public GameObject double2;
    public GameObject double3;
    public GameObject double4;
    public GameObject double5;
    public GameObject double6;
    public GameObject double7;
    public GameObject double8;
    public GameObject double9;
    public GameObject double10;
    public GameObject double11;
    public GameObject double12;

    // Start is called before the first frame update
    void Start()
    {
        string language = PlayerPrefs.GetString("GameLanguage");
        // Only the matching object is activated; the other objects keep whatever active state they
        // have in the scene.
        switch(language) {
            case "Turkish":
                double1.SetActive(true);
                break;
            case "English":
                double2.SetActive(true);
                break;  
            case "French":
                double3.SetActive(true);
                break;
            case "Spanish":
                double4.SetActive(true);
                break;    
            case "Japanese":
                double5.SetActive(true);
                break;
            case "Portuguese":
                double6.SetActive(true);
                break;  
            case "Chinese":
                double7.SetActive(true);
                break;
            case "Korean":
                double8.SetActive(true);
                break;    
            case "Russian":
                double9.SetActive(true);
                break;
            case "Arabic":
                double10.SetActive(true);
                break;  
            case "German":
                double11.SetActive(true);
                break; 
            case "Italian":
                double12.SetActive(true);
                break;              
        }
    }
}
