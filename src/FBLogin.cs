/*
 * Wraps the Facebook SDK for this game. It initializes the SDK outside the game scene and logs in
 * with read permissions. After a successful login it hands AccountManager two callbacks that start
 * scene-changing coroutines. Which pair it passes depends on the active scene: from the menu both
 * lead back to the menu, and elsewhere they lead to the game or to a map chosen by the saved last
 * opened level. Login state is read from FB.IsLoggedIn each time, and the menu's Login button is
 * hidden or shown to match it.
 */
using System.Collections;
using System.Collections.Generic;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using InitScriptName;
public class FBLogin : MonoBehaviour
{
    /// <summary>
    /// Read permissions that LoginFB requests through LogInWithReadPermissions.
    /// </summary>
    private List<string> readPermission = new List<string>() { "public_profile", "user_friends" };
    private List<string> publishPermission = new List<string>() { "publish_actions" };

    public static Uri fbShareURI = new Uri("https://bnc.lt/farm_bubbles");
    public static Uri fbSharePicURI = new Uri("http://media.example/farmbubbles.png");
    public const string shareDialogTitle = "Farm Bubbles";
    public const string shareDialogMsg = "I am at level ";
    public const string inviteDialogTitle = "PLAY FARM BUBBLES BUBBLE SHOOTER";
    public const string inviteDialogMsg = "Let's Play Farm Bubbles!";
    public static FBLogin Instance;
    private int lastOpenedLevel;

    // Use this for initialization
    void Start()
    {
        // Every scene except "game" initializes the SDK on start; in "game" it is set up only if
        // FBInit or InitFB is called.
        if (Application.loadedLevelName != "game")
        {          
            InitFB();
        }
    }


    private void Update()
    {
        // Runs every frame in the menu, so the Login button disappears as soon as the SDK reports
        // a login, without waiting for LoginCallback.
        if (Application.loadedLevelName == "menu")
        {
            if (Facebook.Unity.FB.IsLoggedIn)
            {
                GameObject.Find("Canvas").transform.Find("Login").gameObject.SetActive(false);
            }
        }
    }

    public void FBInit()
    {
        InitFB();
    }
    public void FBLogins()
    {
        LoginFB();
    }
    public void FBLogout()
    {
        LogoutFB();
    }

    public void InitFB()
    {
        
        // Init runs once per session; later calls only report an app activation.
        if (!FB.IsInitialized)
        {
            FB.Init(InitCallback, onHideUnity);
        }
        else
        {
            FB.ActivateApp();
        }
    }
    private void onHideUnity(bool isGameShown)
    {
        // The SDK calls this when its UI covers or uncovers the game; a timeScale of 0 freezes
        // time-based gameplay until the game is shown again.
        if (!isGameShown)
        {
            Time.timeScale = 0;
        }
        else
        {
            Time.timeScale = 1;
        }
    }

    private void InitCallback()
    {
        if (FB.IsInitialized)
        {
        }
    }

    public void LoginFB()
    {
        // Skipped when already logged in, so repeated presses don't open a second login dialog.
        if (!FB.IsLoggedIn)
        {
            FB.ActivateApp();
            FB.LogInWithReadPermissions(readPermission, LoginCallback);
        }
    }

    public void syncDatas()
    {
        if (Facebook.Unity.FB.IsLoggedIn)
        {
            // Uses the same callback pair as a login outside the menu, and AccountManager decides
            // whether the game or the map coroutine runs.
            AccountManager.Instance.Login(startGotoGameCoroutine, startGotoMapCoroutine);
        }
    }

    private void LoginCallback(ILoginResult result)
    {
        if (FB.IsLoggedIn)
        {
            AccessToken accessTokenObject = AccessToken.CurrentAccessToken;

            // The scene decides the follow-up. In "game" nothing happens. In "menu" the
            // LoadingMapUp overlay is shown and both callbacks reload the menu. In any other scene
            // the callbacks lead to the game or to a map.
            if (SceneManager.GetActiveScene().name != "menu")
            {
                if (SceneManager.GetActiveScene().name != "game")
                {
                    AccountManager.Instance.Login(startGotoGameCoroutine, startGotoMapCoroutine);
                }
               
            } 
            else if (SceneManager.GetActiveScene().name == "menu")
            {
                GameObject.Find("Canvas").transform.Find("LoadingMapUp").gameObject.SetActive(true);
                AccountManager.Instance.Login(startGotoGameCoroutine1, startGotoMapCoroutine1);

            }

        }
    }

    void startGotoGameCoroutine()
    {
        StartCoroutine(GotoGame());
    }

    void startGotoMapCoroutine()
    {
        StartCoroutine(GotoMap());
    }

    IEnumerator GotoMap()
    {
        yield return new WaitForSeconds(0.3f);
        // Picks the map from the saved level: 0–999 loads "map" and 1000–3999 loads "map2", so
        // 1500 goes to "map2"; any other value loads no scene.
        lastOpenedLevel=PlayerPrefs.GetInt("lastOpenedLevel");
        GameObject.Find("Canvas").transform.Find("LoadingMapUp").gameObject.SetActive(true);
        PlayerPrefs.SetInt("openMenuPlay", 1);
        
        if(lastOpenedLevel>=0 && lastOpenedLevel<1000)
        {
            SceneManager.LoadSceneAsync("map");
        }
        else if(lastOpenedLevel>=1000 && lastOpenedLevel<4000)
        {
            SceneManager.LoadSceneAsync("map2");
        }
      
       
        yield return new WaitForSeconds(0.3f);
    }

    
    IEnumerator GotoGame()
    {
        GameObject.Find("Canvas").transform.Find("Loading").gameObject.SetActive(true);

        SceneManager.LoadScene("game");

        yield return new WaitForSeconds(0.3f);
    }

    void startGotoGameCoroutine1()
    {
        StartCoroutine(GotoGame1());
    }

    void startGotoMapCoroutine1()
    {
        StartCoroutine(GotoMap1());
    }

    IEnumerator GotoMap1()
    {
       
        // Both menu-side callbacks reload the menu; only the game one also shows the LoadingMapUp
        // overlay first.
        SceneManager.LoadScene("menu");
      

        yield return new WaitForSeconds(0.3f);
    }

    
    IEnumerator GotoGame1()
    {
        
        GameObject.Find("Canvas").transform.Find("LoadingMapUp").gameObject.SetActive(true);

        SceneManager.LoadScene("menu");

      
        yield return new WaitForSeconds(0.3f);
    }

    public void LogoutFB()
    {
       
        FB.LogOut();
        // The button is shown again here because Update only ever hides it.
        GameObject.Find("Canvas").transform.Find("Login").gameObject.SetActive(true);
    }

    public void ShareOnFB()
    {
        if (FB.IsLoggedIn) {
            FB.ShareLink(
                fbShareURI,
                shareDialogTitle,
                shareDialogMsg + PlayerPrefs.GetInt("OpenLevel") + " on Farm Bubbles",
                fbSharePicURI,
                (IShareResult result) => {
                    if (string.IsNullOrEmpty(result.Error) && result.Cancelled == false)
                    {
                    }                        
                }
            );
        }
        else
        {
            // When not logged in, a login is started instead, and the share is not retried after
            // it.
            LoginFB();
        }
    }

    


    public void FBnewLevelLink()
    {
        Application.OpenURL("https://www.facebook.com/farmbubbless");
    }

    public void PurchaseSucceded()
    {
        if (InitScript.waitedPurchaseGems)
        {

        }
      
    }

}
