/*
 * Activates the level markers on a reward panel up to the saved OpenLevel_reward count, choosing
 * its behaviour by the GameObject's name. The plain and game-over panels also hide the tick under
 * the current level's child, found by path from the Canvas. The game-over panel also shows a
 * failed marker with the level number and places it on that level.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoLevel : MonoBehaviour
{
    public GameObject[] levels;
    public GameObject failed;
    int level;
    // Start is called before the first frame update
    void Start()
    {
        switch (gameObject.name)
        {
            case "InfoLevel":
                level = PlayerPrefs.GetInt("OpenLevel_reward");
                // OpenLevel_reward must be between 1 and levels.Length. A value of 3 turns on
                // levels[0] to levels[2] and colors levels[2] green.
                for (int i = 0; i < level; i++)
                {
                    levels[i].SetActive(true);
				}
                levels[level - 1].GetComponent<Image>().color = Color.green;
                // The child name comes from the count, so level 3 looks up "level3".
                GameObject.Find("Canvas").transform.Find("MenuPlay").transform.Find("Image").transform.Find("InfoLevel").transform.Find("level" + level).transform.Find("tick").gameObject.SetActive(false);
                
                break;
            case "InfoLevel_quit":
                level = PlayerPrefs.GetInt("OpenLevel_reward");
                for (int i = 0; i < level; i++)
                {
                    levels[i].SetActive(true);
                }
                break;
            case "InfoLevel_complete":
                level = PlayerPrefs.GetInt("OpenLevel_reward");
                for (int i = 0; i < level; i++)
                {
                    levels[i].SetActive(true);
                }
                break;
            case "InfoLevel_gameover":
                level = PlayerPrefs.GetInt("OpenLevel_reward");
                int level2 = PlayerPrefs.GetInt("OpenLevel_reward");
                failed.gameObject.transform.Find("levelText").GetComponent<Text>().text = level.ToString();
                for (int i = 0; i < level; i++)
                {
                    levels[i].SetActive(true);
                }
                failed.gameObject.SetActive(true);
                GameObject.Find("Canvas").transform.Find("RewardMenuGameOver").transform.Find("Image").transform.Find("InfoLevel_gameover").transform.Find("level" + level2).transform.Find("tick").gameObject.SetActive(false);

                // Moves the failed marker onto the current level's marker, the same index that the
                // plain panel colors green.
                failed.gameObject.transform.position = levels[PlayerPrefs.GetInt("OpenLevel_reward") - 1].transform.position;
                break;

        }
       

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
