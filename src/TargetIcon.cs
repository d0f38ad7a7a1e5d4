/*
 * Sets this Image's sprite from targets by LevelData.mode. For Rounded mode, it first reads the
 * current level number from PlayerPrefs, loads that level's text from Resources, and picks the
 * sprite from one token of that text.
 */
using UnityEngine;
using UnityEngine.UI;

public class TargetIcon : MonoBehaviour {

    public Sprite[] targets;
	// Use this for initialization
	void Start () {
        if(LevelData.mode == ModeGame.Rounded)
        {
            LoadLevel();
        }
        else
            GetComponent<Image>().sprite = targets[(int)LevelData.mode];
	}

    public void LoadLevel()
    {
        // A RewadLevels value of 5 switches to the reward level counter and folder; a stored level
        // of 0 becomes level 1.
        if (PlayerPrefs.GetInt("RewadLevels") == 5)
        {
            mainscript.Instance.currentLevel = PlayerPrefs.GetInt("OpenLevel_reward");
        }
        else
            mainscript.Instance.currentLevel = PlayerPrefs.GetInt("OpenLevel");
            


        if (mainscript.Instance.currentLevel == 0)
        {
            mainscript.Instance.currentLevel = 1;
        }

        LoadDataFromLocal(mainscript.Instance.currentLevel);
    }

    public void LoadDataFromLocal(int currentLevel)
    {
        
        // RG_number is turned into a group by adding one and halving with integer division; for
        // example, 1 and 2 both give group 1, and 3 gives 2.
        int rewardGroup = (PlayerPrefs.GetInt("RG_number") + 1) / 2;

        TextAsset targetXmlData;

        if (PlayerPrefs.GetInt("RewadLevels") == 5)
        {
            targetXmlData = Resources.Load("RewardLevels_" + rewardGroup + "/" + currentLevel) as TextAsset;
            if (targetXmlData == null)
            {

                targetXmlData = Resources.Load("RewardLevels_" + rewardGroup + "/" + currentLevel) as TextAsset;

            }
            ProcessGameDataFromString(targetXmlData.text);
        }
        else
        { 
            targetXmlData = Resources.Load("Levels/" + currentLevel) as TextAsset;
            if (targetXmlData == null)
            {

                targetXmlData = Resources.Load("Levels/" + currentLevel) as TextAsset;

            }
            ProcessGameDataFromString(targetXmlData.text);
        }

       
    }

    private void ProcessGameDataFromString(string mapText)
    {
        string[] lines = mapText.Split(new string[] { "\n" }, System.StringSplitOptions.RemoveEmptyEntries);
        if (LevelData.mode == ModeGame.Rounded)
        {

            // Takes the thirteenth non-empty line, splits it on spaces and checks whether the
            // sixth token contains the character 7; a match uses the Rounded sprite, anything else
            // uses targets[4].
            if (lines[12].Split(new string[] { " " }, System.StringSplitOptions.RemoveEmptyEntries)[5].Contains("7"))
            {
                GetComponent<Image>().sprite = targets[(int)LevelData.mode];
            }
            else
                GetComponent<Image>().sprite = targets[4];
        }
    }
}
