/*
 * Prepares the menu scene. It clears the MenuPlayOpen and RewadLevels prefs, sets openMenuPlay
 * (which the map screen reads to show its boost panel), spawns the avatar manager and resets
 * FirstDailyReward. One second later it hides the Login button if Facebook reports the player as
 * logged in.
 */
using UnityEngine;

public class MenuLogScreen : MonoBehaviour
{

    private static int AppLaunch;

    private void Start()
    {
        PlayerPrefs.SetInt("MenuPlayOpen", 0);
        AppLaunch = 1;
        Instantiate(Resources.Load("Prefabs/AvatarManager"), gameObject.transform.position, Quaternion.identity);

        PlayerPrefs.SetInt("RewadLevels", 0);
        PlayerPrefs.SetInt("openMenuPlay", 1);


        if (PlayerPrefs.GetInt("FirstDailyReward") == 1)
        {
            PlayerPrefs.SetInt("FirstDailyReward", 0);
        }


        Invoke("LoginBtnClose", 1);

    }

    private void LoginBtnClose()
    {
        if(Facebook.Unity.FB.IsLoggedIn){

            GameObject.Find("Canvas").transform.Find("Login").gameObject.SetActive(false);
        }
    }
}
