/*
 * Runs the level map screen. On start it resets the reward-level flag, spawns the music prefab and
 * builds the next level's name from the saved last opened level. It shows the boost panel when the
 * menu-play flag is set and places the single chest marker on an upcoming chest level that is no
 * more than five levels ahead and not yet claimed. After GoToMyLevel sets a flag, Update eases
 * this object toward the character's height. Update also shows the go-to button when the character
 * is far away.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MapScreen : MonoBehaviour
{
  
    public int totalLevel;
    string level;
    public GameObject character;
    public GameObject goToMyLevel;
    public static string levelGo;
    /// <summary>
    /// Ascending levels at which a chest appears; a chest's 1-based position in this array is
    /// compared with the ChestGift pref, so ChestGift counts chests already claimed in this order.
    /// </summary>
    public static int[] chestOpenLevel = { 8, 15, 22, 30, 37, 60, 90, 120, 150, 180, 210, 240, 275, 310, 350, 390, 430, 470, 510, 555, 600, 645, 690, 735, 780, 825, 870, 915, 960, 1000, 1045, 1090, 1135, 1180, 1225, 1270, 1314, 1360, 1405, 1450, 1494, 1540, 1585, 1630, 1674, 1720, 1765, 1810, 1854, 1900, 1945, 2000, 2050,2100, 2150, 2200, 2250, 2300, 2350, 2400, 2450, 2500, 2550, 2600, 2650, 2700, 2750, 2800, 2850, 2900, 2950, 3000, 3050, 3100, 3150, 3200, 3250, 3300, 3350, 3400, 3450, 3500, 3550, 3600, 3650, 3700, 3750, 3800, 3850, 3900, 3950, 4000 
    };
    
    int difference = 0;
    int i = 0;

    private void Start()
    {
        PlayerPrefs.SetInt("RewadLevels", 0);
        Instantiate(Resources.Load("Prefabs/Music"), gameObject.transform.position, Quaternion.identity);

        // Level names are zero-padded below ten: last opened level 3 gives "Level04" and 12 gives
        // "Level13".
        if (PlayerPrefs.GetInt("lastOpenedLevel") <= 8)
            level = "Level0" + (PlayerPrefs.GetInt("lastOpenedLevel") + 1).ToString();

        else
            level = "Level" + (PlayerPrefs.GetInt("lastOpenedLevel") + 1).ToString();

        totalLevel = 4000;
        // openMenuPlay is set to 1 by the menu screen on start.
        if (PlayerPrefs.GetInt("lastOpenedLevel") <= totalLevel && PlayerPrefs.GetInt("openMenuPlay") == 1)
        {

            GameObject.Find("Canvas").transform.Find("NewBoost").gameObject.SetActive(true);

        }

        foreach (int chestLevel in chestOpenLevel)
        {
            // Example: last opened level 12 gives difference 3 for chest 15, which qualifies if
            // ChestGift is below 2, while chest 8 gives -4 and is skipped.
            difference = chestLevel - PlayerPrefs.GetInt("lastOpenedLevel");
            // i is a field starting at 0 and Start runs once, so it tracks the 1-based chest
            // index.
            i++;

            if (difference <= 5 && difference >= 0 && PlayerPrefs.GetInt("ChestGift") < i)
            {
                GameObject chest = GameObject.Find("LevelsMap").transform.Find("Maps").transform.Find("ChestSingle").gameObject;
                chest.SetActive(true);
                // Renaming marks the placed chest with its index, so a later Find for
                // "ChestSingle" no longer matches it.
                chest.name = "Chest" + i;

                if (PlayerPrefs.GetInt("lastOpenedLevel") <= 8)
                    levelGo = "Level0" + (chestLevel + 1).ToString();

                else
                    levelGo = "Level" + (chestLevel + 1).ToString();
                

                // "map" holds level buttons up to 1010 and "map2" from 950 on, so a chest only
                // moves onto a button in the scene that contains it. That button's collider is
                // turned off so the chest covers it.
                if (SceneManager.GetActiveScene().name == "map" && chestLevel + 1 <= 1010)
                {
                    chest.transform.position = GameObject.Find("LevelsMap").transform.Find("Levels").transform.Find(levelGo).gameObject.transform.position;
                    GameObject.Find("LevelsMap").transform.Find("Levels").transform.Find(levelGo).GetComponent<BoxCollider2D>().enabled = false;
                    
                   
                }else if (SceneManager.GetActiveScene().name == "map2" && chestLevel + 1>=950){
                 
                    chest.transform.position = GameObject.Find("LevelsMap").transform.Find("Levels").transform.Find(levelGo).gameObject.transform.position;
                    GameObject.Find("LevelsMap").transform.Find("Levels").transform.Find(levelGo).GetComponent<BoxCollider2D>().enabled = false;

                }
            }
        }

        // A Music pref of 0 mutes the copy spawned above, which Unity names with the "(Clone)"
        // suffix.
        if(PlayerPrefs.GetInt("Music") == 0)
            {
                GameObject.Find("Music(Clone)").GetComponent<AudioSource>().volume = 0;   
            }
        
        if (SceneManager.GetActiveScene().name == "map" || SceneManager.GetActiveScene().name == "map2")
        {
            AdUtils.loadInterstitialAdBetweenScreens("Map"); ;
        }

    }
    float StartTime;
    /// <summary>
    /// Only sets the flag; the scrolling happens frame by frame in Update.
    /// </summary>
    public void GoToMyLevel()
    {
        movingToMyLevel = true;
    }
    Vector3 newPosition;
    bool movingToMyLevel;
    public void Update()
    {
        if (movingToMyLevel == true)
        {
            // The target keeps this object's x and z and takes the character's local y.
            newPosition = new Vector3(this.gameObject.transform.localPosition.x, character.gameObject.transform.localPosition.y, this.gameObject.transform.localPosition.z);
            if (transform.position.y != newPosition.y)
            {
                // Lerp with factor 0.05 closes 5% of the remaining gap each frame, so the motion
                // eases out and never lands exactly; the flag is cleared below once the gap is
                // within 1.
                transform.position = Vector3.Lerp(transform.position, newPosition, 0.05f);
            }
        }
        // This local shadows the field. Example: a gap of 10 shows the button, and a gap of 0.5
        // stops the scroll. Both checks are skipped while the Target panel is open.
        float difference = this.gameObject.transform.localPosition.y - character.gameObject.transform.localPosition.y;
        if (GameObject.Find("Canvas").transform.Find("Target").gameObject.activeSelf == false)
        {
            if (difference > 8 || difference < -8)
            {
                goToMyLevel.SetActive(true);
            }
            else
            {
                goToMyLevel.SetActive(false);
            }
            if (difference <= 1 && difference >= -1)
            {
                movingToMyLevel = false;
            }
        }

    }
    
}
