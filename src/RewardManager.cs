using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The reward game's end screen (Canvas/RewardMenuGift on "mapReward", shown after its 10th level).
/// Once its gifts have flown in, GoToMap ends this reward game and goes back to the main map.
/// </summary>
public class RewardManager : MonoBehaviour
{
    public void GoToMap()
    {
        // The reward levels start again empty at the next reward game.
        for (int i = 1; i <= 10; i++)
            PlayerPrefs.SetInt(string.Format("R_Level.{0:000}.StarsCount", i), 0);
        PlayerPrefs.SetInt("lastOpenedLevel_rewarded", 0);
        // An odd RG_number is a reward game going on; the even number after it, one that is over.
        if (PlayerPrefs.GetInt("RG_number") % 2 != 0)
            PlayerPrefs.SetInt("RG_number", PlayerPrefs.GetInt("RG_number") + 1);
        PlayerPrefs.SetInt("RewadLevels", 0);
        PlayerPrefs.Save();
        SceneManager.LoadScene(PlayerPrefs.GetInt("lastOpenedLevel") < 1000 ? "map" : "map2");
    }
}
