/*
 * Builds a list of Facebook friends that the player can ask for lives, then sends the chosen
 * friends one Facebook app request. Each time the dialog is enabled, the list is cleared. If the
 * player is logged in, AccountManager then loads the requests and calls back into ParseRequests,
 * which adds one row per friend that has a Facebook ID. Rows in mode None can be toggled, and
 * their Facebook IDs are collected in _askForLifeIdArray; rows in any other mode are shown checked
 * and locked. OnSendClicked passes the collected IDs to FB.AppRequest, and its callback records
 * the recipients locally and locks the rows that were asked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using PlayFab;
using PlayFab.ClientModels;
using Facebook.Unity;

public class AskForLivesDialog : MonoBehaviour
{
    private const string LIFE_FB_OBJECT_ID = "YOUR_LIFE_OBJECT_ID";

    [SerializeField]
    private Transform _askForParent;

    [SerializeField]
    private GameObject _askForElement;

    [SerializeField]
    private Toggle _askForAllToggle;

    /// <summary>
    /// Facebook IDs of the friends currently selected to be asked. It is kept in step with the row
    /// toggles and the select-all toggle, and OnSendClicked reads it as the recipient list.
    /// </summary>
    [SerializeField]
    private List<string> _askForLifeIdArray = new List<string>();

    [SerializeField]
    private UnityEngine.UI.Button _askForLivesButton;

    /// <summary>
    /// Avatar textures keyed by Facebook ID. ClearUI never empties this map, so a picture fetched
    /// once is reused every later time the dialog opens.
    /// </summary>
    private Dictionary<string, Texture> m_avatarMap = new Dictionary<string, Texture>();
    /// <summary>
    /// White with zero alpha; it hides a toggle's target graphic once that row is selected or
    /// locked.
    /// </summary>
    private Color TRANSPARENT = new Color(1, 1, 1, 0);

    private void OnEnable()
    {
        // The list is rebuilt from scratch on every opening, so rows from an earlier opening never
        // pile up.
        ClearUI();

        if (FB.IsLoggedIn)
            AccountManager.Instance.LoadAndParseRequests(ParseRequests);
    }

    private void OnDisable()
    {
        ClearUI();
    }

    /// <summary>
    /// Empties the selection, destroys every row under _askForParent and resets the select-all
    /// toggle, so the dialog starts empty when it opens and is left empty after it closes.
    /// </summary>
    private void ClearUI()
    {
        _askForLifeIdArray.Clear();

        foreach (Transform child in _askForParent)
            Destroy(child.gameObject);

        _askForAllToggle.SetValue(false);
        _askForLivesButton.interactable = true;
    }

    /// <summary>
    /// Called back by AccountManager once the requests are loaded. It builds one row for each
    /// friend with a Facebook ID, then shows or hides the no-messages box depending on whether any
    /// row can still be asked.
    /// </summary>
    private void ParseRequests()
    {
        if (AccountManager.Instance._friendsListResult != null && AccountManager.Instance._friendsListResult.Friends != null && AccountManager.Instance._friendsListResult.Friends.Count > 0)
        {
            foreach (FriendInfo friendInfo in AccountManager.Instance._friendsListResult.Friends)
            {
                if (friendInfo != null && friendInfo.FacebookInfo != null && !string.IsNullOrEmpty(friendInfo.FacebookInfo.FacebookId))
                {
                    // The match is by Facebook ID, so each row takes its request mode and name
                    // from the MyLifeRequests entry, not from the friend list.
                    LifeRequest lifeRequest = AccountManager.Instance.MyLifeRequests.Find(x => x.FacebookInfo.FacebookId == friendInfo.FacebookInfo.FacebookId);

                    ParseRequestToAskFor(lifeRequest);
                }
            }
        }

        // if there are no valid requests to be sent in ask for, then hide the toggle and show the "no messages" screen
        if (_askForParent.GetComponentsInChildren<LifeRequestData>().ToList().FindAll(x => x.LifeRequest.RequestType == EMessageMode.None).Count == 0)
        {
            _askForAllToggle.interactable = false;
            // The box is found by its object path under the scene's Canvas, so renaming any object
            // on that path makes this lookup fail.
            GameObject.Find("Canvas").transform.Find("AskForLives").transform.Find("Image").transform.Find("NoMessagesBox").gameObject.SetActive(true);
        }
        else
        {
            _askForAllToggle.interactable = true;
            GameObject.Find("Canvas").transform.Find("AskForLives").transform.Find("Image").transform.Find("NoMessagesBox").gameObject.SetActive(false);
        }

        _askForLivesButton.interactable = true;
    }

    /// <summary>
    /// Instantiates one row from the _askForElement prefab and parents it under _askForParent. Only
    /// rows in mode None get a click listener, so only those rows can change the selection. The
    /// avatar is taken from the cache or requested, and the row's scale is reset to one at the end.
    /// </summary>
    private void ParseRequestToAskFor(LifeRequest lifeRequest)
    {
        GameObject go = Instantiate(_askForElement);
        LifeRequestData lifeRequestData = go.GetComponent<LifeRequestData>();

        lifeRequestData.Toggle.isOn = false;
        lifeRequestData.LifeRequest = lifeRequest;

        if (lifeRequest.RequestType == EMessageMode.None)
        {
            lifeRequestData.Toggle.targetGraphic.color = Color.white;
            lifeRequestData.Toggle.SetValue(false);
            // The closure captures this row's data, so each toggle reports its own row to
            // OnAskForElementClicked.
            lifeRequestData.Toggle.onValueChanged.AddListener((b) =>
                {
                    OnAskForElementClicked(lifeRequestData, b);
                });

            lifeRequestData.Text0.text = string.Format(lifeRequest.FacebookInfo.FullName);
            go.transform.SetParent(_askForParent, true);
        }
        else
        {
            // Any mode other than None, such as AskFor after a send, leaves the row checked, with
            // its graphic hidden, and not toggleable.
            lifeRequestData.Toggle.interactable = false;
            lifeRequestData.Toggle.targetGraphic.color = TRANSPARENT;
            lifeRequestData.Toggle.SetValue(true);

            lifeRequestData.Text0.text = string.Format(lifeRequest.FacebookInfo.FullName);
            go.transform.SetParent(_askForParent, true);
        }

        // A cached texture is applied at once. Otherwise the Graph API picture endpoint for this
        // ID is queried, and the texture arrives later in the callback.
        if (m_avatarMap.ContainsKey(lifeRequest.FacebookInfo.FacebookId))
        {
            Debug.Log("already have this image for " + lifeRequest.FacebookInfo.FacebookId + "(" + lifeRequest.FacebookInfo.FullName +")");
            AddProfileImage(lifeRequestData, m_avatarMap[lifeRequest.FacebookInfo.FacebookId]);
        }
        else
        {
            Debug.Log("requesting image for " + lifeRequest.FacebookInfo.FacebookId + "(" + lifeRequest.FacebookInfo.FullName + ")");
            FB.API("/" + lifeRequest.FacebookInfo.FacebookId + "/picture", HttpMethod.GET, (result) =>
            {
                if (string.IsNullOrEmpty(result.Error) && result.Texture != null)
                {
                    // The texture is cached even if the row no longer exists, so a later opening
                    // skips the request.
                    m_avatarMap[lifeRequest.FacebookInfo.FacebookId] = result.Texture;
                    // Unity's null check is true for a destroyed object, so a row removed by
                    // ClearUI before the picture arrives is skipped.
                    if (lifeRequestData != null)
                        AddProfileImage(lifeRequestData, result.Texture);
                }
                else
                {
                    Debug.Log("Error getting image for " + lifeRequest.FacebookInfo.FullName);
                }
            });
        }
        go.transform.localScale = Vector3.one;
    }

    private void AddProfileImage(LifeRequestData lifeRequestData, Texture texture)
    {
        lifeRequestData.ProfileImage.texture = texture;
    }

    /// <summary>
    /// Handler for the select-all toggle. When it is on, the selection is rebuilt from every row in
    /// mode None and each of those rows is checked; when it is off, those rows are unchecked and
    /// the selection is emptied. Locked rows are never touched.
    /// </summary>
    public void OnAskForAllToggleClicked()
    {
        if (_askForAllToggle.isOn == true)
        {
            // Clearing first prevents duplicate IDs for rows that were already selected one by
            // one.
            _askForLifeIdArray.Clear();

            foreach (Transform child in _askForParent)
            {
                LifeRequestData lifeRequestData = child.gameObject.GetComponent<LifeRequestData>();

                if (lifeRequestData.LifeRequest.RequestType == EMessageMode.None)
                {
                    lifeRequestData.Toggle.SetValue(true);
                    lifeRequestData.Toggle.targetGraphic.color = TRANSPARENT;

                    _askForLifeIdArray.Add(lifeRequestData.LifeRequest.FacebookInfo.FacebookId);
                }
            }
        }
        else
        {
            foreach (Transform child in _askForParent)
            {
                LifeRequestData lifeRequestData = child.gameObject.GetComponent<LifeRequestData>();

                if (lifeRequestData.LifeRequest.RequestType == EMessageMode.None)
                {
                    lifeRequestData.Toggle.targetGraphic.color = Color.white;
                    lifeRequestData.Toggle.SetValue(false);
                }
            }

            _askForLifeIdArray.Clear();
        }

        if (_askForLifeIdArray.Count > 0)
        {
            // plural
            if (_askForLifeIdArray.Count > 1)
                _askForLivesButton.interactable = true;
            // singular
            else
                _askForLivesButton.interactable = true;
        }
        else
        {
            _askForLivesButton.interactable = true;
        }

        return;
    }

    /// <summary>
    /// Per-row handler that adds or removes the row's Facebook ID in the selection and keeps the
    /// select-all toggle consistent with it.
    /// </summary>
    public void OnAskForElementClicked(LifeRequestData lifeRequestData, bool isToggled)
    {
        // Rows already asked are ignored, even if their toggle fires.
        if (lifeRequestData.LifeRequest.RequestType == EMessageMode.AskFor)
            return;

        if(isToggled == true)
        {
            // The Contains check keeps each ID at most once, so the count below equals the number
            // of distinct selected rows.
            if (_askForLifeIdArray.Contains(lifeRequestData.LifeRequest.FacebookInfo.FacebookId) == false)
                _askForLifeIdArray.Add(lifeRequestData.LifeRequest.FacebookInfo.FacebookId);

            // see if toggling this one selected all of them
            if(_askForLifeIdArray.Count == _askForParent.GetComponentsInChildren<LifeRequestData>().ToList().FindAll(x => x.LifeRequest.RequestType == EMessageMode.None).Count)
            {
                // For example, with three rows in mode None, selecting two leaves the count at 2
                // and select-all off; selecting the third brings the count to 3 and turns
                // select-all on.
                _askForAllToggle.SetValue(true);
            }

            lifeRequestData.Toggle.targetGraphic.color = TRANSPARENT;
        }
        else
        {
            // if we had it toggled off before and we clicked it, then now we're toggling it 
            // off- so that means we can't have the toggle all on- switch it off
            if (_askForAllToggle.isOn)
                _askForAllToggle.SetValue(false);

            if (_askForLifeIdArray.Contains(lifeRequestData.LifeRequest.FacebookInfo.FacebookId) == true)
                _askForLifeIdArray.Remove(lifeRequestData.LifeRequest.FacebookInfo.FacebookId);

            lifeRequestData.Toggle.targetGraphic.color = Color.white;
        }

        if (_askForLifeIdArray.Count > 0)
        {
            // plural
            if (_askForLifeIdArray.Count > 1)
                _askForLivesButton.interactable = true;
            // singular
            else
                _askForLivesButton.interactable = true;
        }
        else
        {
            _askForLivesButton.interactable = true;
        }

        return;
    }

    /// <summary>
    /// Sends one Facebook app request carrying the ask-for-life message to every selected ID. The
    /// send happens only when the friend list is non-empty and the player is logged in, and the
    /// rows are updated only in the callback.
    /// </summary>
    public void OnSendClicked()
    {
        Debug.Log(string.Format(("<color=#FF00FF>{0}.OnSendButtonClicked(), {1}" + "</color>"), ToString(), "AskFor"));

        if (AccountManager.Instance._friendsListResult != null && AccountManager.Instance._friendsListResult.Friends != null && AccountManager.Instance._friendsListResult.Friends.Count > 0)
        {
            FacebookDelegate<IAppRequestResult> callback = delegate(IAppRequestResult result)
            {
                // a cancelled or failed request reached nobody: nothing to store or mark
                if (result.Cancelled || !string.IsNullOrEmpty(result.Error))
                    return;

                // add requests to local storage
                Dictionary<string, string> localRequests = AccountManager.Instance.GetLocalRequests();
                // result.To lists the recipients. An ID that is already stored keeps its first
                // request ID, so each ID maps to at most one request.
                foreach (string s in result.To)
                {
                    if (localRequests.ContainsKey(s) == false)
                        localRequests.Add(s, result.RequestID);
                }
                AccountManager.Instance.SetLocalRequests(localRequests);

                // now that the request is completed, mark each selected friend as asked
                // and disable its toggle
                foreach (Transform child in _askForParent)
                {
                    LifeRequestData lifeRequestData = child.GetComponent<LifeRequestData>();
                    
                    // Rows are matched against the selection as it stands when the callback runs;
                    // the selection is then emptied below.
                    if (_askForLifeIdArray.Contains(lifeRequestData.LifeRequest.FacebookInfo.FacebookId))
                    {
                        // Mode AskFor makes OnAskForElementClicked ignore this row, and the row no
                        // longer counts toward the None total checked below.
                        lifeRequestData.LifeRequest.RequestType = EMessageMode.AskFor;
                        lifeRequestData.Toggle.interactable = false;
                    }
                }

                _askForLifeIdArray.Clear();

                // turn off the all toggle if it's on
                if (_askForAllToggle.isOn)
                    _askForAllToggle.SetValue(false);

                // if there are no valid requests to be sent in ask for, then hide the toggle
                if (_askForParent.GetComponentsInChildren<LifeRequestData>().ToList().FindAll(x => x.LifeRequest.RequestType == EMessageMode.None).Count == 0)
                {
                    _askForAllToggle.interactable = false;
                }
                else
                {
                    _askForAllToggle.interactable = true;
                }

                _askForLivesButton.interactable = true;
            };

            string message = MessageTypes.REQUEST_LIFE_MESSAGE;
            string id = LIFE_FB_OBJECT_ID;
            // ToArray copies the IDs, so toggling rows after this point does not change who
            // receives this request.
            string[] ids = _askForLifeIdArray.ToArray();
            string data = "";
            string title = "Ask friends";

            if (FB.IsLoggedIn)
                FB.AppRequest(message, OGActionType.ASKFOR, id, ids, data, title, callback);
        }
    }

    public void OnCloseClicked()
    {
        // Deactivating the object triggers OnDisable, which clears the rows and the selection.
        gameObject.SetActive(false);
    }
}
