using System.Collections.Generic;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;

/// <summary>
/// Signs the Facebook player in to PlayFab, the game's server, and holds what other scripts read
/// about that sign-in: the ids, the data manager and the login and picture events. The first
/// instance woken is kept across scene loads; copies in later scenes remove themselves.
/// </summary>
public class NetworkManager : MonoBehaviour, ILoginManager
{
    public const string PLAYER_NAME_KEY = "DisplayName";

    public delegate void NetworkEvents();
    /// <summary>
    /// Raised when the PlayFab login succeeds.
    /// </summary>
    public static event NetworkEvents OnLoginEvent;
    /// <summary>
    /// Raised by PlayerPictureLoaded once InitScript.profilePic holds the player's picture.
    /// </summary>
    public static event NetworkEvents OnPlayerPictureLoaded;

    public static NetworkManager THIS;
    public static IDataManager dataManager = new NetworkDataManager();
    public static string facebookUserID;
    /// <summary>
    /// The player's PlayFab id, known once the login succeeds.
    /// </summary>
    public static string UserID;

    public string titleId;

    private bool isLoggedIn;

    /// <summary>
    /// True once the PlayFab login succeeds. Setting it false (logout) logs the data manager out.
    /// </summary>
    public bool IsLoggedIn
    {
        get { return isLoggedIn; }
        set
        {
            isLoggedIn = value;
            if (!value)
            {
                dataManager.Logout();
            }
        }
    }

    void Awake()
    {
        if (THIS != null && THIS != this)
        {
            Destroy(this);
            return;
        }
        THIS = this;
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Logs in to this game's title (titleId).
    /// </summary>
    public void LoginWithFB(string accessToken)
    {
        LoginWithFB(accessToken, titleId);
    }

    public void LoginWithFB(string accessToken, string titleId)
    {
        Debug.Log(string.Format("{0}.LoginWithFB(), titleId = '{1}'", ToString(), titleId));
        PlayFabClientAPI.LoginWithFacebook(new LoginWithFacebookRequest
        {
            AccessToken = accessToken,
            CreateAccount = true
        }, OnLoginSuccess, playFabError =>
        {
            Debug.LogWarning(string.Format("{0}.LoginWithFB(), {1}", ToString(), playFabError.ToString()));
        });
    }

    private void OnLoginSuccess(LoginResult loginResult)
    {
        UserID = loginResult.PlayFabId;
        PlayerPrefs.SetString("playfabid", UserID);
        dataManager = new NetworkDataManager();
        isLoggedIn = true;
        Debug.Log(string.Format("{0}.OnLoginSuccess(), playerId = {1}, NewlyCreated = {2}", ToString(), UserID, LogUtil.BoolToColoredUnityString(loginResult.NewlyCreated)));

        if (OnLoginEvent != null)
        {
            OnLoginEvent();
        }
    }

    /// <summary>
    /// Keeps the player's name with the player's data on the server.
    /// </summary>
    public void UpdateName(string userName)
    {
        PlayFabClientAPI.UpdateUserData(new UpdateUserDataRequest
        {
            Data = new Dictionary<string, string> { { PLAYER_NAME_KEY, userName } }
        }, result =>
        {
            Debug.Log(string.Format("{0}.UpdateName(), name = '{1}'", ToString(), userName));
        }, playFabError =>
        {
            Debug.LogWarning(string.Format("{0}.UpdateName(), {1}", ToString(), playFabError.ToString()));
        });
    }

    public bool IsYou(string playFabId)
    {
        return !string.IsNullOrEmpty(playFabId) && playFabId == UserID;
    }

    public static void PlayerPictureLoaded()
    {
        if (OnPlayerPictureLoaded != null)
        {
            OnPlayerPictureLoaded();
        }
    }
}
