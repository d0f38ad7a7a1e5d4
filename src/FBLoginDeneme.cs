/*
 * Drives Facebook SDK initialization, login and logout for the current scene, and routes a
 * successful login into account, reward and scene-loading steps. Login calls pass their result to
 * HandleResult, which picks LoggedSuccefull or LoggedFailed; the success path records the user ID,
 * fetches the profile picture and hands the access token to NetworkManager. Scene changes run as
 * coroutines that AccountManager.Login receives as callbacks, chosen by the scene that is loaded.
 * The static THIS, userID and Friends members are shared with other classes, and Friends is filled
 * through AddFriend and later given pictures. Many steps look up UI by name under an object called
 * Canvas, so those names must exist in the loaded scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;
using UnityEngine.SceneManagement;
using System.Collections;
using InitScriptName;
using System.Linq;

public class FBLoginDeneme : MonoBehaviour
{

    #region privates
    private string lastResponse = string.Empty;
    private string status = "Ready";
    #endregion

    #region propreties

    protected string LastResponse
    {
        get { return lastResponse; }
        set { lastResponse = value; }
    }

    protected string Status
    {
        get { return status; }
        set { status = value; }
    }
    #endregion
    private bool LoginEnable = false;
    public GameObject facebookButton;
    public static string userID;
    /// <summary>
    /// Static, so it is shared across instances. Entries are matched by userID in AddFriend and
    /// SetPicture but by FacebookID in RequestFriendsCallback.
    /// </summary>
    public static List<FriendData> Friends = new List<FriendData>();
    public static NetworkFriendsManager friendsManager;

    public GameObject FacebookFailed;

    private bool loginForSharing = false;


    /// <summary>
    /// Set in Awake, so it points at the most recently awakened instance.
    /// </summary>
    public static FBLoginDeneme THIS;

    void Awake()
    {
        THIS = this;
        // If the SDK is not ready yet, activation waits for the init callback.
        if (FB.IsInitialized)
        {
            FB.ActivateApp();
        }
        else
        {
            FB.Init(() =>
            {
                FB.ActivateApp();
            });
        }

    }

    void OnEnable()
    {
        // Subscribed only while enabled, so the first-name request runs on each NetworkManager
        // login event raised during that time.
        NetworkManager.OnLoginEvent += GetUserName;
    }

    void OnDisable()
    {
        NetworkManager.OnLoginEvent -= GetUserName;
    }

    /// <summary>
    /// Adds the friend only when no entry with the same userID exists, so repeated calls keep one
    /// entry per userID.
    /// </summary>
    public void AddFriend(FriendData friend)
    {
        if (FBLoginDeneme.Friends.Find(bk => bk.userID == friend.userID) == null)
        {
            FBLoginDeneme.Friends.Add(friend);
        }
    }

    void Start()
    {
        InitFB();
        // Outside the game and menu scenes the same Canvas children are hidden whether or not the
        // user is logged in. Only the logged-in branch also requests the profile picture.
        if (Application.loadedLevelName != "game" && Application.loadedLevelName != "menu")
        {
            if (FB.IsLoggedIn)
            {
                GameObject.Find("Canvas").transform.Find("Settings").transform.Find("FacebookMessages").gameObject.SetActive(false);
                GameObject.Find("Canvas").transform.Find("MenuSettings").transform.Find("SettingsContent").transform.Find("Logout").gameObject.SetActive(false);
                GameObject.Find("Canvas").transform.Find("Settings").transform.Find("FacebookLogin").gameObject.SetActive(false);
                GetPicture(AccessToken.CurrentAccessToken.UserId);
            }
            else
            {
                GameObject.Find("Canvas").transform.Find("Settings").transform.Find("FacebookMessages").gameObject.SetActive(false);
                GameObject.Find("Canvas").transform.Find("MenuSettings").transform.Find("SettingsContent").transform.Find("Logout").gameObject.SetActive(false);
                GameObject.Find("Canvas").transform.Find("Settings").transform.Find("FacebookLogin").gameObject.SetActive(false);

            }
        }
    }

    public void InitFB()
    {
        if (!FB.IsInitialized)
        {
            // InitCallback does nothing, and onHideUnity pauses or resumes game time while the SDK
            // covers the game.
            FB.Init(InitCallback, onHideUnity);
        }
        else
        {
            // Already initialized, signal an app activation App Event
            FB.ActivateApp();
        }
    }

    private void onHideUnity(bool isGameShown)
    {
        if (!isGameShown)
        {

            // Pause the game - we will need to hide
            Time.timeScale = 0;
        }
        else
        {
            // Resume the game - we're getting focus again
            Time.timeScale = 1;
        }
    }

    private void InitCallback()
    {
    }

    //add the retrieved image to the friend list.
    public void SetPicture(string userID, Sprite sprite)
    {
        FriendData _friend = FBLoginDeneme.Friends.Find(bk => bk.userID == userID);
        if (_friend != null)
        {
            _friend.picture = sprite;
        }

    }

    public void CallFBInit()
    {
        // This path uses OnHideUnity, which leaves time scale alone, and OnInitComplete, which
        // runs the success path if a session already exists.
        FB.Init(OnInitComplete, OnHideUnity);
    }



    private void OnInitComplete()
    {
        if (FB.IsLoggedIn)
        {

            LoggedSuccefull();

        }

    }

    private void OnHideUnity(bool isGameShown)
    {
    }

    #region FB.Login

    void OnGUI()
    {
        // Runs the login once and clears the flag, so each time the flag is set triggers a single
        // login attempt.
        if (LoginEnable == true)
        {
            CallFBLogin();
            LoginEnable = false;
        }
    }
    public void CallFBLogin()
    {

        FB.ActivateApp();

        // The result of this login call and of the publish login below both go to HandleResult.
        FB.LogInWithReadPermissions(new List<string> { "public_profile", "email", "user_friends" }, HandleResult);




    }
    public void CallFBLoginForPublish()
    {
        FB.LogInWithPublishPermissions(new List<string> { "publish_actions" }, HandleResult);
    }
    #endregion

    #region FB.Logout

    public void CallFBLogout()
    {
        FB.LogOut();
        // Local state is reset right after the SDK logout. The Canvas lookups below throw if
        // Settings or its named children are missing.
        NetworkManager.THIS.IsLoggedIn = false;
        facebookButton.SetActive(false);
        GameObject.Find("Canvas").transform.Find("Settings").transform.Find("FacebookMessages").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.Find("Settings").transform.Find("FacebookLogin").gameObject.SetActive(false);
    }

    #endregion


    protected void HandleResult(IResult result)
    {

        // A null result only records a message and reports neither success nor failure.
        if (result == null)
        {
            LastResponse = "Null Response\n";
            return;
        }

        // Checks run in order: error, then cancel, then a non-empty raw result counts as success.
        // An empty raw result with no error is treated as failure.
        if (!string.IsNullOrEmpty(result.Error))
        {
            Status = "Error - Check log for details";
            LastResponse = "Error Response:\n" + result.Error;
            LoggedFailed();

        }
        else if (result.Cancelled)
        {
            Status = "Cancelled - Check log for details";
            LastResponse = "Cancelled Response:\n" + result.RawResult;
            LoggedFailed();
        }
        else if (!string.IsNullOrEmpty(result.RawResult))
        {
            Status = "Success - Check log for details";
            LastResponse = "Success Response:\n" + result.RawResult;
            LoggedSuccefull();
        }
        else
        {
            LastResponse = "Empty Response\n";
            LoggedFailed();
        }
    }
    void LoggedSuccefull()
    {
        // Only the map scenes show the loading overlay and hand routing to AccountManager; the
        // menu hands it the menu's own routing. Elsewhere the login button is just hidden.
        if (Application.loadedLevelName == "map" || Application.loadedLevelName == "map2")
        {

            GameObject.Find("Canvas").transform.Find("LoadingMapUp").gameObject.SetActive(true);
            PlayerAvatar.instance.ShowPicture();
            AccountManager.Instance.Login(startGotoGameCoroutine, startGotoMapCoroutine);
        }
        else { facebookButton.gameObject.SetActive(false); }
        if (Application.loadedLevelName == "menu") AccountManager.Instance.Login(startGotoGameCoroutine1, startGotoMapCoroutine1);
        // One-time reward: when FaceGift is still 0 outside the menu, 20 gems are granted and the
        // key is set to 5, so later logins skip it. In the menu the key stays 0, so the reward
        // waits for a login in another scene.
        if(PlayerPrefs.GetInt("FaceGift")==0)
        {
            if(Application.loadedLevelName != "menu")
            {
                InOutManager.instance.startAnimation(20, 0, 0, 0);
                InitScript.Instance.AddGems(20);
                PlayerPrefs.SetInt("FaceGift", 5);
            }
        }
        // These steps run in every scene after the routing above, and they need a current access
        // token.
        userID = AccessToken.CurrentAccessToken.UserId;
        GetPicture(AccessToken.CurrentAccessToken.UserId);

        NetworkManager.facebookUserID = AccessToken.CurrentAccessToken.UserId; 
        NetworkManager.THIS.LoginWithFB(AccessToken.CurrentAccessToken.TokenString);
    }
    #region
    void startGotoGameCoroutine1()
    {
        StartCoroutine(GotoGame1());
    }

    void startGotoMapCoroutine1()
    {
        StartCoroutine(GotoMap1());
    }

    /// <summary>
    /// Shows ConnectSuccess in place of MenuComplete for one second, then swaps them back;
    /// GotoGame2 does the same.
    /// </summary>
    IEnumerator GotoMap2()
    {
        GameObject.Find("Canvas").transform.Find("ConnectSuccess").gameObject.SetActive(true);
        GameObject.Find("Canvas").transform.Find("MenuComplete").gameObject.SetActive(false);
        yield return new WaitForSeconds(1f);
        GameObject.Find("Canvas").transform.Find("ConnectSuccess").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.Find("MenuComplete").gameObject.SetActive(true);
    }

    IEnumerator GotoGame2()
    {
        GameObject.Find("Canvas").transform.Find("ConnectSuccess").gameObject.SetActive(true);
        GameObject.Find("Canvas").transform.Find("MenuComplete").gameObject.SetActive(false);
        yield return new WaitForSeconds(1f);
        GameObject.Find("Canvas").transform.Find("ConnectSuccess").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.Find("MenuComplete").gameObject.SetActive(true);
    }

    /// <summary>
    /// Used as the map callback when logging in from the menu and reloads the menu scene. GotoGame1
    /// does the same after showing the loading overlay.
    /// </summary>
    IEnumerator GotoMap1()
    {


        SceneManager.LoadScene("menu");
        yield return new WaitForSeconds(.3f);

    }

    IEnumerator GotoGame1()
    {
        
        GameObject.Find("Canvas").transform.Find("LoadingMapUp").gameObject.SetActive(true);

        SceneManager.LoadScene("menu");

        yield return new WaitForSeconds(.3f);

    }
    #endregion

    void LoggedFailed()
    {
        // Only outside the menu scene: shows the FacebookFailed notice.
        if (SceneManager.GetActiveScene().name != "menu")
        {
            FacebookFailed.gameObject.SetActive(true);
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
        // Waits 0.3 seconds before updating stage prefs and choosing the map scene.
        yield return new WaitForSeconds(.3f);
        stageCheck();
        lastOpenedLevel=PlayerPrefs.GetInt("lastOpenedLevel");

        GameObject.Find("Canvas").transform.Find("ConnectSuccess").gameObject.SetActive(true);
        GameObject.Find("Canvas").transform.Find("LoadingMapUp").gameObject.SetActive(true);
        PlayerPrefs.SetInt("openMenuPlay", 1);
        // The scene is chosen by level range: for example, 1200 loads map2 and 300 loads map. A
        // value below 0, or at or above 4000, loads nothing, even though both overlays were
        // already shown.
        if (lastOpenedLevel>=0 && lastOpenedLevel < 1000)
            SceneManager.LoadSceneAsync("map");
        else if (lastOpenedLevel>=1000 && lastOpenedLevel < 4000)
            SceneManager.LoadSceneAsync("map2");
    }

    private int lastOpenedLevel;

    private void stageCheck()
    {
        lastOpenedLevel=PlayerPrefs.GetInt("lastOpenedLevel");
        // Ten-level bands from 1276 upward set UnlockStage43 from 1 to 12. For example, 1300
        // passes 1295 but not 1305, giving 3. At or below 1275 the key is left unchanged.
        if (lastOpenedLevel > 1385)
        {
            PlayerPrefs.SetInt("UnlockStage43", 12);
        }
        else if (lastOpenedLevel > 1375)
        {
            PlayerPrefs.SetInt("UnlockStage43", 11);
        }
        else if (lastOpenedLevel > 1365)
        {
            PlayerPrefs.SetInt("UnlockStage43", 10);
        }
        else if (lastOpenedLevel > 1355)
        {
            PlayerPrefs.SetInt("UnlockStage43", 9);
        }

        else if (lastOpenedLevel > 1345)
        {
            PlayerPrefs.SetInt("UnlockStage43", 8);
        }
        else if (lastOpenedLevel > 1335)
        {
            PlayerPrefs.SetInt("UnlockStage43", 7);
        }
        else if (lastOpenedLevel > 1325)
        {
            PlayerPrefs.SetInt("UnlockStage43", 6);
        }
        else if (lastOpenedLevel > 1315)
        {
            PlayerPrefs.SetInt("UnlockStage43", 5);
        }
        else if (lastOpenedLevel > 1305)
        {
            PlayerPrefs.SetInt("UnlockStage43", 4);
        }
        else if (lastOpenedLevel > 1295)
        {
            PlayerPrefs.SetInt("UnlockStage43", 3);
        }
        else if (lastOpenedLevel > 1285)
        {
            PlayerPrefs.SetInt("UnlockStage43", 2);
        }
        else if (lastOpenedLevel > 1275)
        {
            PlayerPrefs.SetInt("UnlockStage43", 1);
        }
    }

    IEnumerator GotoGame()
    {
        GameObject.Find("Canvas").transform.Find("LoadingMapUp").gameObject.SetActive(true);

        // Game route of the map-scene login: the overlay is shown, then the game scene loads
        // synchronously.
        SceneManager.LoadScene("game");

        yield return new WaitForSeconds(.3f);

    }



    void GetUserName()
    {
        FB.API("/me?fields=first_name", HttpMethod.GET, GettingNameCallback);
    }

    void GettingNameCallback(IGraphResult result)
    {
        // The first name is read from the result dictionary and passed to
        // NetworkManager.UpdateName only when the request reports no error.
        if (string.IsNullOrEmpty(result.Error))
        {
            object userName = ((IDictionary)result.ResultDictionary)["first_name"];
            NetworkManager.THIS.UpdateName(userName.ToString());
        }
    }


    IEnumerator loadPicture(string url)
    {
        // Waits for the download, then cuts a 128 by 128 sprite from the texture's lower-left
        // corner, so the image must be at least that size. The sprite becomes the shared profile
        // picture and is attached to the friend entry with NetworkManager.UserID before
        // NetworkManager is notified.
        WWW www = new WWW(url);
        yield return www;
        InitScript.profilePic = Sprite.Create(www.texture, new Rect(0, 0, 128, 128), new Vector2(0, 0), 1f);
        SetPicture(NetworkManager.UserID, InitScript.profilePic);
        NetworkManager.PlayerPictureLoaded();
    }

    void GetPicture(string id)
    {
        FB.API("/" + id + "/picture?type=normal", HttpMethod.GET, ProfilePhotoCallback);
    }

    void ProfilePhotoCallback(IGraphResult result)
    {
        // Only a response with no error and a texture replaces the profile picture, cut as a 100
        // by 100 region from the lower-left corner.
        if (String.IsNullOrEmpty(result.Error) && result.Texture != null)
        {
            InitScript.profilePic = Sprite.Create(result.Texture, new Rect(0, 0, 100, 100), new Vector2());
        }
    }

    public void SaveScores()
    {
		int score = 10000;

        var scores = new Dictionary<string, string>();
        scores.Add("score", score.ToString());

        var scores2 = new Dictionary<string, string>();
    }

    public void ReadScores()
    {
        FB.API("/me/objects/object", HttpMethod.GET, APICallBack);
    }

    public void GetFriendsPicture()
    {
        FB.API("me/friends?fields=picture.width(100).height(100)", HttpMethod.GET, RequestFriendsCallback);
    }

    void RequestFriendsCallback(IGraphResult result)
    {
        // Each entry of data must carry picture.data.url, since First throws when the query finds
        // no url. Pictures are requested only for friends already in Friends with a matching
        // FacebookID.
        if (string.IsNullOrEmpty(result.RawResult) == false)
        {
            var dict = result.ResultDictionary;
            if (dict.ContainsKey("data") == true)
            {
                foreach (Dictionary<string, object> value in (dict["data"] as List<object>).Select(x => x as Dictionary<string, object>).ToArray())
                {
                    string Facebook_id = (string)value["id"];
                    object url = (from picture in value
                                  where picture.Key == "picture"
                                  from data in picture.Value as Dictionary<string, object>
                                  where data.Key == "data"
                                  from item in data.Value as Dictionary<string, object>
                                  where item.Key == "url"
                                  select item.Value).First();
                    FriendData friend = FBLoginDeneme.Friends.Where(x => x.FacebookID == Facebook_id).FirstOrDefault();
                    if (friend != null)
                    {
                        GetPictureByURL(Convert.ToString(url), friend);
                    }
                }
            }
        }
    }


    /// <summary>
    /// Builds a fresh entry for the local player from the stored Facebook ID, the PlayerPrefs key
    /// playfabid and the current profile picture. The entry is not added to Friends.
    /// </summary>
    public FriendData GetCurrentUserAsFriend()
    {
        return new FriendData()
        {
            FacebookID = NetworkManager.facebookUserID,
            userID = PlayerPrefs.GetString("playfabid"),
            picture = InitScript.profilePic
        };
    }

    public void GetPictureByURL(string url, FriendData friend)
    {
        StartCoroutine(GetPictureCor(url, friend));
    }

    IEnumerator GetPictureCor(string url, FriendData friend) // load a picture by given URL about friends. 
    {
        WWW www = new WWW(url);
        yield return www;
        Sprite sprite = null;
        // The 100 by 100 rect needs a texture at least that large. The sprite is set on the passed
        // friend object, so anything holding that same entry sees it.
        sprite = Sprite.Create(www.texture, new Rect(0, 0, 100, 100), new Vector2(0, 0), 1f);
        friend.picture = sprite;

    }

    public void APICallBack(IGraphResult result)
    {
    }
}

/// <summary>
/// Plain holder used by the friend list; userID and FacebookID are separate keys used by different
/// lookups.
/// </summary>
public class FriendData
{
    public string userID;
    public string FacebookID;
    public Sprite picture;
    public int level;
    public GameObject avatar;
}
