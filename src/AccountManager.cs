/*
 * Keeps the player's progress (gems, last opened level, ad removal flag, per-level stars,
 * first-play and migration flags) in PlayerPrefs and reconciles it with the PlayFab backend and
 * with Facebook app requests. Login creates a LoginAttempt whose success leads to
 * OnSuccessfulLogin and whose failure leads to OfflineStartUp. On success the friends list is
 * fetched asynchronously to build the two LifeRequest lists, which LoadAndParseRequests then tags
 * from Facebook's app requests. Meanwhile server user data is merged into the local values by
 * keeping the larger of each, and local data is uploaded through SaveAttempt when needed. Save
 * pushes later changes once IsDataMigrated is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Facebook.Unity;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Singleton: the only instance is created when the type is initialized and the constructor is
/// private, so all callers share the same lists, callbacks and attempts.
/// </summary>
public class AccountManager
{
    /// <summary>
    /// A stored 0 means first play, and so does a missing key, since PlayerPrefs.GetInt returns 0
    /// for an absent key; 5 marks that the first play has passed.
    /// </summary>
    private const string PLAYER_FIRST_PLAY_KEY = "FirstPlay3";

    public const string PLAYER_GEMS_KEY = "Gems";
    public const string PLAYER_LAST_OPENED_LEVEL_KEY = "lastOpenedLevel";
    /// <summary>
    /// The level number is zero-padded to three digits: level 7 gives "Level.007.StarsCount", while
    /// level 1234 gives "Level.1234.StarsCount".
    /// </summary>
    public const string PLAYER_STAR_COUNT_KEY_FORMAT = "Level.{0:000}.StarsCount";
    public const string PLAYER_remove_ads = "remove_ads";

    private const string PLAYER_DATA_MIGRATED_KEY = "DataMigration";

    /// <summary>
    /// Most recent login attempt; its LoginState gates new logins, and its login and user data
    /// results are read in OnSuccessfulLogin.
    /// </summary>
    private LoginAttempt _loginAttempt;
    /// <summary>
    /// Set by the PlayFab friends callback in OnSuccessfulLogin and read by LoadAndParseRequests,
    /// which therefore needs that callback to have run first.
    /// </summary>
    public GetFriendsListResult _friendsListResult;
    private Action _gotoGameCallback;
    private Action _gotoMapCallback;
    /// <summary>
    /// Invoked with no arguments by UpdateRequestCount after each parse of Facebook app requests.
    /// </summary>
    public Action RequestCountUpdated;

    /// <summary>
    /// Shared attempt reused by Save, so a save requested while one is running becomes a queued
    /// resave; created lazily with no callbacks.
    /// </summary>
    private SaveAttempt _saveAttempt;

    /// <summary>
    /// One entry per friend with a Facebook id, tagged Request when that friend has asked this
    /// player for a life.
    /// </summary>
    public List<LifeRequest> LifeRequests = new List<LifeRequest>();
    /// <summary>
    /// Parallel list over the same friends, tagged AskFor for asks this player sent (from the
    /// locally stored ids) and Receive when that friend has sent a life back.
    /// </summary>
    public List<LifeRequest> MyLifeRequests = new List<LifeRequest>();

    private static AccountManager instance = new AccountManager();

    public static AccountManager Instance
    {
        get { return instance; }
    }

    private AccountManager()
    {
    }

    /// <summary>
    /// Reads true when the key is absent or holds 0.
    /// </summary>
    public bool IsFirstPlay
    {
        get
        {
            return PlayerPrefs.GetInt(PLAYER_FIRST_PLAY_KEY) == 0;
        }

        private set
        {
            PlayerPrefs.SetInt(PLAYER_FIRST_PLAY_KEY, value ? 0 : 5);
        }
    }


    /// <summary>
    /// True only when the stored value is exactly 1; set by a completed SaveAttempt and cleared by
    /// OfflineStartUp.
    /// </summary>
    public bool IsDataMigrated
    {
        get
        {
            return PlayerPrefs.GetInt(PLAYER_DATA_MIGRATED_KEY) == 1;
        }

        set
        {
            PlayerPrefs.SetInt(PLAYER_DATA_MIGRATED_KEY, value ? 1 : 0);
        }
    }

    public int remove_ads
    {
        get { return PlayerPrefs.GetInt(PLAYER_remove_ads); }
        set { PlayerPrefs.SetInt(PLAYER_remove_ads, value); }
    }

    public int PlayerGems
    {
        get { return PlayerPrefs.GetInt(PLAYER_GEMS_KEY); }
        set { PlayerPrefs.SetInt(PLAYER_GEMS_KEY, value); }
    }

    public int LastOpenedLevel
    {
        get { return PlayerPrefs.GetInt(PLAYER_LAST_OPENED_LEVEL_KEY); }
        set { PlayerPrefs.SetInt(PLAYER_LAST_OPENED_LEVEL_KEY, value); }
    }

    public string GetStarCountKeyByLevel(int level)
    {
        return string.Format(PLAYER_STAR_COUNT_KEY_FORMAT, level);
    }

    public int GetStarCountByLevel(int level)
    {
        // Levels with no stored value read as 0 stars.
        return PlayerPrefs.GetInt(GetStarCountKeyByLevel(level), 0);
    }

    public void SetStarCountByLevel(int level, int starCount)
    {
        PlayerPrefs.SetInt(GetStarCountKeyByLevel(level), starCount);
    }

    /// <summary>
    /// Ignored with a warning while the previous attempt's state says it cannot log in. Otherwise
    /// the callbacks are stored for later navigation and a fresh LoginAttempt starts, reporting to
    /// OnSuccessfulLogin or OfflineStartUp.
    /// </summary>
    public void Login(Action gotoGameCallback, Action gotoMapCallback)
    {
        if (_loginAttempt != null && !_loginAttempt.LoginState.CanLogin())
        {
            Debug.LogWarning(string.Format("{0}.Login(), Can't login with state = '{1}'", ToString(), _loginAttempt.LoginState.ToString()));
            return;
        }

        _gotoGameCallback = gotoGameCallback;
        _gotoMapCallback = gotoMapCallback;

        _loginAttempt = new LoginAttempt(OnSuccessfulLogin, OfflineStartUp);
        _loginAttempt.BeginLogin();
    }

    /// <summary>
    /// Does nothing until local data has been migrated to the backend. When an upload is already
    /// running (CanSave is false), this only sets the resave flag, so the running attempt makes one
    /// more full pass when it finishes.
    /// </summary>
    public void Save()
    {
        if (Instance.IsDataMigrated)
        {
            if (_saveAttempt == null)
            {
                _saveAttempt = new SaveAttempt();
            }

            if (_saveAttempt.SaveState.CanSave())
            {
                Debug.Log(string.Format("{0}.Save(), {1}", ToString(), "Saving the user's current data out to the backend."));
                _saveAttempt.BeginSave();
            }
            else
            {
                Debug.Log(string.Format("{0}.Save(), {1}", ToString(), "Already saving data. Will do a resave after."));
                _saveAttempt.QueueResave();
            }
        }
    }

    /// <summary>
    /// Reads the comma-separated list stored under "&lt;userId&gt;_RequestId", where each entry is
    /// "friendId_requestId"; "A_1,B_2" yields {A:1, B:2}. An empty or missing string yields an
    /// empty dictionary. A current Facebook access token is required to build the key.
    /// </summary>
    public Dictionary<string, string> GetLocalRequests()
    {
        var myrequest = PlayerPrefs.GetString(AccessToken.CurrentAccessToken.UserId + "_RequestId");
        var rIds = new List<string>();

        if (!string.IsNullOrEmpty(myrequest))
        {
            rIds = myrequest.Split(',').ToList();
        }

        var requestDictionary = new Dictionary<string, string>();

        foreach (var rid in rIds)
        {
            // Only the first two parts of the underscore split are used; a repeated friend id
            // makes Dictionary.Add throw, and an entry with no underscore makes the index [1]
            // throw.
            var fromToDict = rid.Split('_');
            requestDictionary.Add(fromToDict[0], fromToDict[1]);
        }

        return requestDictionary;
    }

    /// <summary>
    /// Inverse of GetLocalRequests: {A:1, B:2} is written as "A_1,B_2" under the same per-user key,
    /// replacing the previous list.
    /// </summary>
    public void SetLocalRequests(Dictionary<string, string> requestData)
    {
        var ridList = new List<string>();

        foreach (KeyValuePair<string, string> entry in requestData)
        {
            ridList.Add(entry.Key + "_" + entry.Value);
        }

        StringBuilder builder = new StringBuilder();
        foreach (var rid in ridList)
        {
            builder.Append(rid);
            // A comma follows each entry except the one IndexOf places last, so there is no
            // trailing separator.
            if (ridList.IndexOf(rid) < ridList.Count-1){
                builder.Append(",");    
            }
        }
        PlayerPrefs.SetString(AccessToken.CurrentAccessToken.UserId + "_RequestId", builder.ToString());
    }

    public void UpdateRequestCount()
    {
        if (RequestCountUpdated != null)
        {
            RequestCountUpdated();   
        }
        
    }

    /// <summary>
    /// Tags both LifeRequest lists, first from the locally stored outgoing asks, then
    /// asynchronously from the Graph API "/me/apprequests" response. It needs _friendsListResult
    /// from OnSuccessfulLogin. When Facebook is not logged in, no request is sent, so neither
    /// afterParseCallback nor RequestCountUpdated runs.
    /// </summary>
    public void LoadAndParseRequests(Action afterParseCallback)
    {
        var requestData = Instance.GetLocalRequests();

        foreach (var friendInfo in _friendsListResult.Friends)
        {
            if (friendInfo != null && friendInfo.FacebookInfo != null &&
                !string.IsNullOrEmpty(friendInfo.FacebookInfo.FacebookId) &&
                requestData.ContainsKey(friendInfo.FacebookInfo.FacebookId))
            {

                // The MyLifeRequests entries were created for the same friends in
                // OnSuccessfulLogin, so the lookup matches on Facebook id.
                var request = MyLifeRequests.Find(x => x.FacebookInfo.FacebookId == friendInfo.FacebookInfo.FacebookId);
                request.RequestType = EMessageMode.AskFor;
                request.RequestId = requestData[friendInfo.FacebookInfo.FacebookId];

            }
        }



        FacebookDelegate<IGraphResult> getRequestCallback = result =>
        {
            // Only requests whose recipient id equals the current Facebook user and that carry a
            // sender and an id are considered; the message text picks the case.
            if (result.ResultDictionary.ContainsKey("data") && result.ResultDictionary["data"] != null)
            {
                foreach (Dictionary<string, object> jsonRequest in result.ResultDictionary["data"] as IEnumerable)
                {
                    if (jsonRequest.ContainsKey("to") && (string) ((Dictionary<string, object>) jsonRequest["to"])["id"] == AccessToken.CurrentAccessToken.UserId)
                    {
                        if (jsonRequest.ContainsKey("from"))
                        {
                            var from = (Dictionary<string, object>)jsonRequest["from"];
                            var fromId = (string)from["id"];

                            if (jsonRequest.ContainsKey("id"))
                            {
                                var requestId = jsonRequest["id"] as string;

                                switch ((string) jsonRequest["message"])
                                {
                                    // A friend asking for a life: the sender's LifeRequests entry
                                    // is tagged Request with this request id, and senders not in
                                    // the list are skipped.
                                    case "I'm out of lives, please send me one!":
                                        var request =
                                            LifeRequests.Find(x => x.FacebookInfo.FacebookId == fromId);
                                        if (request == null) break;
                                        request.RequestType = EMessageMode.Request;
                                        request.RequestId = requestId;
                                        break;
                                    // A life sent back is tagged only when this player has a
                                    // stored outgoing ask to that sender, marking that sender's
                                    // MyLifeRequests entry as Receive.
                                    case "Have this free life!":
                                        if (requestData.ContainsKey(fromId))
                                        {
                                            var req =
                                                MyLifeRequests.Find(x => x.FacebookInfo.FacebookId == fromId);
                                            req.RequestType = EMessageMode.Receive;
                                            req.RequestId = requestId;    
                                        }
                                        

                                        break;    
                                        
                                }    
                            }
                        }
                    }
                }
            }

            // Runs after all requests are tagged; RequestCountUpdated then fires, so listeners
            // read the updated lists.
            if (afterParseCallback != null)
                afterParseCallback();

            UpdateRequestCount();
        };


        var apiString = "/me/apprequests";
        var apiMethod = HttpMethod.GET;
        IDictionary<string, string> apiQuery = null;

        if (FB.IsLoggedIn)
        {
            FB.API(apiString, apiMethod, getRequestCallback, apiQuery);
        }
    }

    /// <summary>
    /// Called once PlayFab login and the user data fetch succeed. The friends-list request is
    /// asynchronous, so the migration and merge below run before the lists are rebuilt.
    /// LoadAndParseRequests is reached only from that callback, and only when at least one friend
    /// is returned.
    /// </summary>
    private void OnSuccessfulLogin()
    {
        Debug.Log(string.Format("{0}.OnSuccessfulLogin(), {1}", ToString(), "Trying to get the player's friend list."));
        // Cleared first so a repeated login does not duplicate entries.
        LifeRequests.Clear();
        MyLifeRequests.Clear();
        PlayFabClientAPI.GetFriendsList(new GetFriendsListRequest(), friendsListResult =>
        {
            _friendsListResult = friendsListResult;
            if (friendsListResult != null && friendsListResult.Friends != null && friendsListResult.Friends.Count > 0)
            {


                foreach (var friendInfo in friendsListResult.Friends)
                {
                    if (friendInfo != null && friendInfo.FacebookInfo != null && !string.IsNullOrEmpty(friendInfo.FacebookInfo.FacebookId))
                    {
                        Debug.Log($"<color=#FF00FF>{ToString()}.OnSuccessfulLogin() success callback, friendInfo.FacebookInfo.FacebookId = {friendInfo.FacebookInfo.FacebookId}</color>");
                        // Each friend gets two entries sharing the same FacebookInfo, one per
                        // list, both untagged until requests are parsed.
                        LifeRequests.Add(new LifeRequest
                        {
                            FacebookInfo = friendInfo.FacebookInfo,
                            RequestId = null,
                            RequestType = EMessageMode.None
                        });
                        MyLifeRequests.Add(new LifeRequest
                        {
                            FacebookInfo = friendInfo.FacebookInfo,
                            RequestId = null,
                            RequestType = EMessageMode.None
                        });

                    }
                    else
                    {
                        Debug.Log($"<color=#FF00FF>{ToString()}.OnSuccessfulLogin() success callback, you've got a no good friend.</color>");
                    }

                }

                LoadAndParseRequests(null);
                
            }
            else
            {
                Debug.Log(string.Format("<color=#FFFFFF>{0}.OnSuccessfulLogin() success callback, {1}</color>", ToString(), "You've got no friends I guess?"));
            }
        }, playFabError =>
        {
            Debug.Log(string.Format("<color=#FF0000>{0}.GetFriendsList(), {1}</color>", ToString(), "Failure!"));
            Debug.LogWarning(string.Format("<color=#FFFF00>{0}.OnSuccessfulLogin() failure callback, failed to get friend's list, playFabError = '{1}'</color>", ToString(), playFabError.ToString()));
        },null,null);

        // A newly created backend account has no saved data, so local prefs are uploaded and the
        // game starts whether or not the upload succeeds.
        if (_loginAttempt.UserLoginResult.NewlyCreated)
        {
            Debug.Log(
                $"{ToString()}.OnSuccessfulLogin() -> MigrateUserDataToPlayFab(), new user on the backend, IsFirstPlay = {LogUtil.BoolToColoredUnityString(IsFirstPlay)}, IsDataMigrated = {LogUtil.BoolToColoredUnityString(IsDataMigrated)}"
            );

            // First-play grant: 5 gems are added to the stored balance and the "Lifes" pref is set
            // to 5 before the upload, so both are part of what is saved.
            if (IsFirstPlay)
            {
                Instance.PlayerGems += 5;
                PlayerPrefs.SetInt("Lifes", 5);
            }

            Action successCallback = delegate
            {
                Debug.Log(
                    string.Format("{0}.OnSuccessfulLogin() -> MigrateUserDataToPlayFab(), {1}", ToString(), "Player data migration successful!"));
                StartGame();
            };

            Action failureCallback = delegate
            {
                Debug.LogWarning(
                    $"<color=#FF00FF>{ToString()}.OnSuccessfulLogin() -> MigrateUserDataToPlayFab(), {"Failed to migrate data."}</color>");
                StartGame();
            };

            var newAttemptToWriteLocalPrefsToBackend = new SaveAttempt(successCallback, failureCallback);
            newAttemptToWriteLocalPrefsToBackend.BeginSave();
        }
        else
        {
            // Either local data matches an earlier upload or nothing local exists yet. The flag is
            // marked migrated, the map opens, and then any higher server values are pulled into
            // PlayerPrefs without uploading.
            if (IsDataMigrated || IsFirstPlay)
            {

                if (IsFirstPlay)
                {
                    IsDataMigrated = true;
                }else {
                    IsDataMigrated = true;
                }

                Debug.Log(
                    $"{ToString()}.OnSuccessfulLogin() -> MigrateUserDataToPlayFab(), existing user on the backend, IsFirstPlay = {LogUtil.BoolToColoredUnityString(IsFirstPlay)}, IsDataMigrated = {LogUtil.BoolToColoredUnityString(IsDataMigrated)}"
                );

                // The map callback runs before the merge below, so it sees the local values as
                // they were before this login.
                ContinueExistingGame();

                

                

                // Missing server keys count as 0, so they never replace local values; a present
                // but non-numeric value makes int.Parse throw.
                int gems = _loginAttempt.UserDataResult.Data.ContainsKey(PLAYER_GEMS_KEY) ? int.Parse(_loginAttempt.UserDataResult.Data[PLAYER_GEMS_KEY].Value) : 0;
                int remove_ads = _loginAttempt.UserDataResult.Data.ContainsKey(PLAYER_remove_ads) ? int.Parse(_loginAttempt.UserDataResult.Data[PLAYER_remove_ads].Value) : 0;
                int lastOpenedLevel = _loginAttempt.UserDataResult.Data.ContainsKey(PLAYER_LAST_OPENED_LEVEL_KEY) ? int.Parse(_loginAttempt.UserDataResult.Data[PLAYER_LAST_OPENED_LEVEL_KEY].Value) : 0;

                // Each value keeps the larger of server and local: server gems 12 with local 8
                // sets 12, while server 3 with local 8 keeps 8.
                if (gems > PlayerGems)
                {
                    PlayerGems = gems;
                    PlayerGems = int.Parse(_loginAttempt.UserDataResult.Data[PLAYER_GEMS_KEY].Value);

                }
                
                // Outside the "menu" and "game" scenes, the InitScript gem count is refreshed from
                // the merged balance.
                if(SceneManager.GetActiveScene().name != "menu" && SceneManager.GetActiveScene().name != "game") {
                    InitScriptName.InitScript.Gems = PlayerGems;
                }

                if (lastOpenedLevel > LastOpenedLevel)
                {
                    LastOpenedLevel = lastOpenedLevel;
                    LastOpenedLevel = int.Parse(_loginAttempt.UserDataResult.Data[PLAYER_LAST_OPENED_LEVEL_KEY].Value);

                }
                if (remove_ads > AccountManager.Instance.remove_ads)
                {
                    AccountManager.Instance.remove_ads = remove_ads;
                    AccountManager.Instance.remove_ads = int.Parse(_loginAttempt.UserDataResult.Data[PLAYER_remove_ads].Value);
                }
                // The loop runs up to the merged LastOpenedLevel, so levels unlocked only on the
                // server also get their stars; star values use TryParse, so unparsable entries are
                // skipped rather than throwing.
                for (int levelIndex = 1; levelIndex <= LastOpenedLevel; levelIndex++)
                {
                    string starCountKey = GetStarCountKeyByLevel(levelIndex);
                    int starCount;
                    if (_loginAttempt.UserDataResult.Data.ContainsKey(starCountKey) &&
                        int.TryParse(_loginAttempt.UserDataResult.Data[starCountKey].Value, out starCount) && starCount > GetStarCountByLevel(levelIndex))
                    {
                        SetStarCountByLevel(levelIndex, starCount);
                        Debug.Log(ToString() + ".OnSuccessfulLogin(), levelIndex = " + levelIndex.ToString() +
                                  ", starCount = " + starCount.ToString());
                    }
                }
            }
            else
            {
                // Local progress that was never uploaded: the server values are merged the same
                // way, then the merged result is uploaded, and the map opens whatever the upload
                // outcome.
                int gems = _loginAttempt.UserDataResult.Data.ContainsKey(PLAYER_GEMS_KEY) ? int.Parse(_loginAttempt.UserDataResult.Data[PLAYER_GEMS_KEY].Value) : 0;
                int remove_ads = _loginAttempt.UserDataResult.Data.ContainsKey(PLAYER_remove_ads) ? int.Parse(_loginAttempt.UserDataResult.Data[PLAYER_remove_ads].Value) : 0;
                int lastOpenedLevel = _loginAttempt.UserDataResult.Data.ContainsKey(PLAYER_LAST_OPENED_LEVEL_KEY) ? int.Parse(_loginAttempt.UserDataResult.Data[PLAYER_LAST_OPENED_LEVEL_KEY].Value) : 0;

                if (gems > PlayerGems)
                {
                    PlayerGems = gems;
                    PlayerGems = int.Parse(_loginAttempt.UserDataResult.Data[PLAYER_GEMS_KEY].Value);

                }

                if(SceneManager.GetActiveScene().name != "menu" && SceneManager.GetActiveScene().name != "game") {
                    InitScriptName.InitScript.Gems = PlayerGems;
                }

                if (lastOpenedLevel > LastOpenedLevel)
                {
                    LastOpenedLevel = lastOpenedLevel;
                    LastOpenedLevel = int.Parse(_loginAttempt.UserDataResult.Data[PLAYER_LAST_OPENED_LEVEL_KEY].Value);

                }

                if (remove_ads > AccountManager.Instance.remove_ads)
                {
                    AccountManager.Instance.remove_ads = remove_ads;
                    AccountManager.Instance.remove_ads = int.Parse(_loginAttempt.UserDataResult.Data[PLAYER_remove_ads].Value);
                }
                for (int levelIndex = 1; levelIndex <= LastOpenedLevel; levelIndex++)
                {


                    string starCountKey = GetStarCountKeyByLevel(levelIndex);
                    int starCount;

                    if (_loginAttempt.UserDataResult.Data.ContainsKey(starCountKey) &&
                        int.TryParse(_loginAttempt.UserDataResult.Data[starCountKey].Value, out starCount) && starCount > GetStarCountByLevel(levelIndex))
                    {
                        SetStarCountByLevel(levelIndex, starCount);
                        Debug.Log(ToString() + ".OnSuccessfulLogin(), levelIndex = " + levelIndex.ToString() +
                                  ", starCount = " + starCount.ToString());
                    }
                }

                Debug.Log(
                    $"{ToString()}.OnSuccessfulLogin() -> MigrateUserDataToPlayFab(), client claims to have progress, IsFirstPlay = {LogUtil.BoolToColoredUnityString(IsFirstPlay)}, IsDataMigrated = {LogUtil.BoolToColoredUnityString(IsDataMigrated)}"
                );

                Action successCallback2 = delegate
                {
                    Debug.Log(string.Format("{0}.OnSuccessfulLogin() -> MigrateUserDataToPlayFab(), {1}",
                        ToString(), "Player data migration successful!"));
                    ContinueExistingGame();
                };

                Action failureCallback2 = delegate
                {
                    Debug.LogWarning(
                        $"<color=#FF00FF>{ToString()}.OnSuccessfulLogin() -> MigrateUserDataToPlayFab(), {"Failed to migrate data."}</color>");
                    ContinueExistingGame();
                };

                // On success this attempt also sets IsDataMigrated, so the next login takes the
                // branch above.
                var newAttemptToWriteLocalPrefsToBackend = new SaveAttempt(successCallback2, failureCallback2);
                newAttemptToWriteLocalPrefsToBackend.BeginSave();
            }
        }
    }

    /// <summary>
    /// Login failure path. Clearing the migrated flag makes Save do nothing offline and sends the
    /// next successful login through the merge-and-upload branch.
    /// </summary>
    private void OfflineStartUp()
    {
        Debug.Log(
            $"<color=#FF7f00>{ToString()}.OfflineStartUp(), IsFirstPlay = {LogUtil.BoolToColoredUnityString(IsFirstPlay)}, IsDataMigrated = {LogUtil.BoolToColoredUnityString(IsDataMigrated)}</color>");
        if (IsFirstPlay)
        {
            Instance.LastOpenedLevel = PlayerPrefs.GetInt(PLAYER_LAST_OPENED_LEVEL_KEY);
            StartNewGame();
        }
        else
        {
            if (IsDataMigrated)
            {
                IsDataMigrated = false;
            }

            ContinueExistingGame();
        }
    }

    /// <summary>
    /// Used after a new backend account's upload. On first play, writing 5 to the first-play key
    /// makes IsFirstPlay false from then on.
    /// </summary>
    private void StartGame()
    {
        if (IsFirstPlay)
        {
            StartNewGame();
            PlayerPrefs.SetInt(PLAYER_FIRST_PLAY_KEY, 5);    
        }
        else
        {
            ContinueExistingGame();
        }
    }

    private void StartNewGame()
    {
    }

    /// <summary>
    /// Invokes the map callback given to Login, if one was given.
    /// </summary>
    private void ContinueExistingGame()
    {
        if (_gotoMapCallback != null)
        {
            _gotoMapCallback();
        }
    }
}
