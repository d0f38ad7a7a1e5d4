/*
 * Shows a two-tab dialog of Facebook life messages: one list of lives friends have sent to the
 * player and one list of friends asking for a life. Opening the dialog clears both lists and asks
 * AccountManager to load requests. Its callback builds rows from the friend entries and fetches
 * avatars through the Graph API, caching them. Row toggles and select-all toggles keep two lists
 * of selected Facebook ids in step, and those lists drive the send and accept buttons. Sending
 * goes through an app request dialog and accepting grants lives locally; both then delete handled
 * request ids on Facebook.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Facebook.Unity;
using InitScriptName;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Holds the selection state for both tabs; _uiMessageMode starts as None so the first OpenDialog
/// call switches to the receive tab.
/// </summary>
public class MessagesDialog : MonoBehaviour
{
    /// <summary>
    /// Passed as the object id argument of FB.AppRequest when lives are sent.
    /// </summary>
    const string LIFE_FB_OBJECT_ID = "YOUR_FB_OBJECT_ID";

    #region properties

    /// <summary>
    /// Current tab; ChangeMessageMode rebuilds the layout only when this differs from the requested
    /// mode.
    /// </summary>
    private EMessageMode _uiMessageMode = EMessageMode.None;

    [SerializeField] private GameObject _receiveBox = null;
    [SerializeField] private GameObject _requestBox = null;
    [SerializeField] private GameObject _noMessagesBox = null;

    [SerializeField] private UnityEngine.UI.Button _receiveButton = null;
    [SerializeField] private UnityEngine.UI.Button _receiveSendButton = null;
    [SerializeField] private UnityEngine.UI.Button _requestButton = null;
    [SerializeField] private UnityEngine.UI.Button _requestSendButton = null;

    /// <summary>
    /// Tint for the unread marker of the tab that is open, whose button is not interactable; the
    /// other tab's marker is tinted white.
    /// </summary>
    [SerializeField] private Color _haveMessageDisabledColor = Color.black;
    [SerializeField] private Image _haveReceiveMessage = null;
    [SerializeField] private Image _haveRequestMessage = null;

    /// <summary>
    /// Prefab cloned for each message row; ParseRequestToMessage expects it to carry a
    /// LifeRequestData component.
    /// </summary>
    [SerializeField] private GameObject _friendElement = null;

    [SerializeField] private Transform _receiveParent = null;
    [SerializeField] private Transform _requestParent = null;

    [SerializeField] private Toggle _requestAllToggle = null;
    [SerializeField] private Toggle _receiveAllToggle = null;

    /// <summary>
    /// Avatar textures keyed by Facebook id. ClearUI does not empty this map, so rows rebuilt on
    /// later openings reuse the textures instead of calling the Graph API again.
    /// </summary>
    private Dictionary<string, Texture> m_avatarMap = new Dictionary<string, Texture>();

    /// <summary>
    /// Facebook ids of ticked rows in the request tab; the row handler checks Contains before
    /// adding, and select-all clears the list before refilling it.
    /// </summary>
    [SerializeField] private List<string> _requestFriendIdArray = new List<string>();
    [SerializeField] private List<string> _receiveFriendIdArray = new List<string>();

    #endregion

    #region unity methods

    /// <summary>
    /// Shows the empty-state box only when neither parent holds any LifeRequestData rows.
    /// </summary>
    public void OnEnable()
    {
        var t_friendList = _receiveParent.GetComponentsInChildren<LifeRequestData>();
        if (t_friendList.Length != 0)
        {
            _noMessagesBox.SetActive(false);
        }
        else
        {
            _noMessagesBox.SetActive(true);
        }

        // Checked second so that any request row overrides the result of the receive check above,
        // even when the receive list is empty.
        var t_requestList = _requestParent.GetComponentsInChildren<LifeRequestData>();
        if (t_requestList.Length != 0)
        {
            _noMessagesBox.SetActive(false);
        }
        else if (t_friendList.Length == 0)
        {
            _noMessagesBox.SetActive(true);
        }
    }

    #endregion

    #region dialog methods

    /// <summary>
    /// ClearUI runs first so the rows built by ParseRequests start from empty lists and unticked
    /// toggles. The mode is set only while it is still None, so later openings keep the last tab.
    /// </summary>
    public void OpenDialog()
    {
        UnityEngine.Debug.Log(String.Format("<color=#FF00FF>{0}.OpenDialog()</color>", nameof(MessagesDialog)));

        ClearUI();

        // ParseRequests is passed as the callback, so rows are built when AccountManager invokes
        // it.
        AccountManager.Instance.LoadAndParseRequests(ParseRequests);
        if (_uiMessageMode == EMessageMode.None)
        {
            ChangeMessageMode(EMessageMode.Receive);
        }

        gameObject.SetActive(true);
    }

    /// <summary>
    /// For each friend with a non-empty Facebook id, finds one entry in LifeRequests and one in
    /// MyLifeRequests with that id and turns each into a row. Then it sets each tab's unread marker
    /// and select-all toggle from whether its parent holds any rows.
    /// </summary>
    private void ParseRequests()
    {
        if (AccountManager.Instance._friendsListResult != null && AccountManager.Instance._friendsListResult.Friends != null &&
            AccountManager.Instance._friendsListResult.Friends.Count > 0)
        {
            foreach (var t_friendInfo in AccountManager.Instance._friendsListResult.Friends)
            {
                if (t_friendInfo != null && t_friendInfo.FacebookInfo != null && string.IsNullOrEmpty(t_friendInfo.FacebookInfo.FacebookId) == false)
                {
                    var t_receiveLifeRequest = AccountManager.Instance.LifeRequests.Find(x => x.FacebookInfo.FacebookId == t_friendInfo.FacebookInfo.FacebookId);
                    ParseRequestToMessage(t_receiveLifeRequest);

                    var t_requestLifeRequest = AccountManager.Instance.MyLifeRequests.Find(x => x.FacebookInfo.FacebookId == t_friendInfo.FacebookInfo.FacebookId);
                    ParseRequestToMessage(t_requestLifeRequest);
                }
            }
        }

        // Rows are counted after all of them were added. The empty-state box is hidden as soon as
        // either list has rows, but it is never shown here.
        if (_receiveParent.GetComponentsInChildren<LifeRequestData>().Length != 0)
        {
            _haveReceiveMessage.gameObject.SetActive(true);
            _receiveAllToggle.interactable = true;
            _noMessagesBox.SetActive(false);
        }
        else
        {
            _haveReceiveMessage.gameObject.SetActive(false);
            _receiveAllToggle.interactable = false;
        }

        if (_requestParent.GetComponentsInChildren<LifeRequestData>().Length != 0)
        {
            _haveRequestMessage.gameObject.SetActive(true);
            _requestAllToggle.interactable = true;
            _noMessagesBox.SetActive(false);
        }
        else
        {
            _haveRequestMessage.gameObject.SetActive(false);
            _requestAllToggle.interactable = false;
        }
    }

    /// <summary>
    /// Clones the row prefab, stores the request on it and places it by RequestType: Receive rows
    /// go under _receiveParent and Request rows under _requestParent. The toggle listener on each
    /// row routes changes to the matching element handler.
    /// </summary>
    private void ParseRequestToMessage(LifeRequest lifeRequest)
    {
        var t_requestElement = Instantiate(_friendElement);
        var t_requestData = t_requestElement.GetComponent<LifeRequestData>();

        // Set before any listener is attached, so this assignment runs no handler.
        t_requestData.Toggle.isOn = false;

        t_requestData.LifeRequest = lifeRequest;

        if (lifeRequest.RequestType == EMessageMode.Receive)
        {
            t_requestData.Toggle.onValueChanged.AddListener((b) =>
            {
                this.OnReceiveElementClicked(t_requestData, b);
            });
            t_requestData.Text0.text = String.Format("Your friend {0}", lifeRequest.FacebookInfo.FullName);
            t_requestData.Text1.text = "has sent you a life!";
            // SetParent with worldPositionStays true can change the scale under a scaled canvas,
            // so the scale is reset to one right after.
            t_requestElement.transform.SetParent(_receiveParent, true);
            t_requestElement.transform.localScale = Vector3.one;
        }

        if (lifeRequest.RequestType == EMessageMode.Request)
        {
            t_requestData.Toggle.onValueChanged.AddListener((b) =>
            {
                this.OnRequestElementClicked(t_requestData, b);
            });
            t_requestData.Text0.text = "Help your friend!";
            t_requestData.Text1.text = String.Format("{0}", lifeRequest.FacebookInfo.FullName);
            t_requestElement.transform.SetParent(_requestParent, true);
            t_requestElement.transform.localScale = Vector3.one;
        }


        // A cached avatar is applied at once. Otherwise the picture is fetched from the Graph API;
        // on success it is stored in the cache and applied when the callback runs.
        if (m_avatarMap.ContainsKey(lifeRequest.FacebookInfo.FacebookId))
        {
            Debug.Log("already have this image for " + lifeRequest.FacebookInfo.FacebookId + "(" + lifeRequest.FacebookInfo.FullName + ")");
            AddProfileImage(t_requestData, m_avatarMap[lifeRequest.FacebookInfo.FacebookId]);
        }
        else
        {
            Debug.Log("requesting image for " + lifeRequest.FacebookInfo.FacebookId + "(" + lifeRequest.FacebookInfo.FullName+ ")");
            FB.API(
                "/" + lifeRequest.FacebookInfo.FacebookId + "/picture", HttpMethod.GET,
                (result) =>
                {
                    Debug.Log("fetched image for " + lifeRequest.FacebookInfo.FullName);
                    if (string.IsNullOrEmpty(result.Error) && result.Texture != null)
                    {
                        m_avatarMap[lifeRequest.FacebookInfo.FacebookId] = result.Texture;
                        // The row may have been destroyed before the response arrives; Unity's
                        // overloaded null check on the component then skips the assignment.
                        if (t_requestData != null)
                            AddProfileImage(t_requestData, result.Texture);
                    }
                    else
                    {
                        Debug.Log("Error getting image for " + lifeRequest.FacebookInfo.FullName);
                    }
                }
            );
        }
    }

    private void AddProfileImage(LifeRequestData lifeRequestData, Texture texture)
    {
        lifeRequestData.ProfileImage.texture = texture;
    }

    /// <summary>
    /// Deactivating the object triggers OnDisable, which clears all rows and selections.
    /// </summary>
    public void CloseDialog()
    {
        gameObject.SetActive(false);
    }

    private void OnDisable()
    {
        ClearUI();
    }

    /// <summary>
    /// Resets both tabs to empty: hides the markers, empties the selections, destroys every row,
    /// unticks and locks both select-all toggles, and disables both send buttons. SetValue keeps
    /// the select-all handlers from running during the reset.
    /// </summary>
    private void ClearUI()
    {
        _haveRequestMessage.gameObject.SetActive(false);
        _haveReceiveMessage.gameObject.SetActive(false);

        _requestFriendIdArray.Clear();
        _receiveFriendIdArray.Clear();

        // GameObject.Destroy takes effect at the end of the frame, so these rows still exist as
        // children for the rest of this frame.
        foreach (Transform i_request in _requestParent)
        {
            GameObject.Destroy(i_request.gameObject);
        }

        foreach (Transform i_receive in _receiveParent)
        {
            GameObject.Destroy(i_receive.gameObject);
        }

        _requestAllToggle.SetValue(false);
        _requestAllToggle.interactable = false;
        _receiveAllToggle.SetValue(false);
        _receiveAllToggle.interactable = false;

        _requestSendButton.interactable = false;
        _receiveSendButton.interactable = false;
    }

    #endregion

    public void OnReceiveButtonClicked()
    {
        ChangeMessageMode(EMessageMode.Receive);
    }


    public void OnRequestButtonClicked()
    {
        ChangeMessageMode(EMessageMode.Request);
    }

    /// <summary>
    /// Select-all for the request tab: ticking rebuilds the selection from every row under
    /// _requestParent, and unticking empties it. Rows are changed with SetValue so
    /// OnRequestElementClicked does not run for each one.
    /// </summary>
    public void OnRequestAllToggleClicked()
    {
        if (_requestAllToggle.isOn == true)
        {
            _requestFriendIdArray.Clear();

            foreach (Transform i_transform in _requestParent)
            {
                var t_data = i_transform.gameObject.GetComponent<LifeRequestData>();
                t_data.Toggle.SetValue(true);
                _requestFriendIdArray.Add(t_data.LifeRequest.FacebookInfo.FacebookId);
            }
        }
        else
        {
            foreach (Transform i_transform in _requestParent)
            {
                var t_data = i_transform.gameObject.GetComponent<LifeRequestData>();
                t_data.Toggle.SetValue(false);
            }

            _requestFriendIdArray.Clear();
        }

        // The send button is enabled exactly when at least one id is selected.
        if (_requestFriendIdArray.Count > 0)
        {
            _requestSendButton.interactable = true;
        }
        else
        {
            _requestSendButton.interactable = false;
        }
    }

    /// <summary>
    /// Keeps _requestFriendIdArray in step with one row's toggle. Unticking any row unticks
    /// select-all, and select-all is ticked once every child of _requestParent is selected.
    /// Example: with 3 rows and 2 selected, ticking the third brings the count to 3, which equals
    /// childCount, so select-all turns on.
    /// </summary>
    public void OnRequestElementClicked(LifeRequestData lifeRequestData, bool isToggled)
    {
        if (isToggled == true)
        {
            if (_requestFriendIdArray.Contains(lifeRequestData.LifeRequest.FacebookInfo.FacebookId) == false)
            {
                _requestFriendIdArray.Add(lifeRequestData.LifeRequest.FacebookInfo.FacebookId);
            }

            if (_requestFriendIdArray.Count == _requestParent.childCount)
            {
                // SetValue keeps OnRequestAllToggleClicked from firing and re-selecting every row.
                _requestAllToggle.SetValue(true);
            }
        }
        else
        {
            if (_requestAllToggle.isOn == true)
            {
                _requestAllToggle.SetValue(false);
            }

            if (_requestFriendIdArray.Contains(lifeRequestData.LifeRequest.FacebookInfo.FacebookId) == true)
            {
                _requestFriendIdArray.Remove(lifeRequestData.LifeRequest.FacebookInfo.FacebookId);
            }
        }

        if (_requestFriendIdArray.Count > 0)
        {
            _requestSendButton.interactable = true;
        }
        else
        {
            _requestSendButton.interactable = false;
        }
    }

    /// <summary>
    /// Works like OnRequestAllToggleClicked for the receive tab, driving _receiveFriendIdArray and
    /// the receive send button.
    /// </summary>
    public void OnReceiveAllToggleClicked()
    {
        if (_receiveAllToggle.isOn == true)
        {
            _receiveFriendIdArray.Clear();

            foreach (Transform i_transform in _receiveParent)
            {
                var t_data = i_transform.gameObject.GetComponent<LifeRequestData>();
                t_data.Toggle.SetValue(true);
                _receiveFriendIdArray.Add(t_data.LifeRequest.FacebookInfo.FacebookId);
            }
        }
        else
        {
            foreach (Transform i_transform in _receiveParent)
            {
                var t_data = i_transform.gameObject.GetComponent<LifeRequestData>();
                t_data.Toggle.SetValue(false);
            }

            _receiveFriendIdArray.Clear();
        }

        if (_receiveFriendIdArray.Count > 0)
        {
            _receiveSendButton.interactable = true;
        }
        else
        {
            _receiveSendButton.interactable = false;
        }
    }

    /// <summary>
    /// Works like OnRequestElementClicked for receive rows, using _receiveParent.childCount as the
    /// full-selection count.
    /// </summary>
    public void OnReceiveElementClicked(LifeRequestData lifeRequestData, bool isToggled)
    {
        if (isToggled == true)
        {
            if (_receiveFriendIdArray.Contains(lifeRequestData.LifeRequest.FacebookInfo.FacebookId) == false)
            {
                _receiveFriendIdArray.Add(lifeRequestData.LifeRequest.FacebookInfo.FacebookId);
            }

            if (_receiveFriendIdArray.Count == _receiveParent.childCount)
            {
                _receiveAllToggle.SetValue(true);
            }
        }
        else
        {
            if (_receiveAllToggle.isOn == true)
            {
                _receiveAllToggle.SetValue(false);
            }

            if (_receiveFriendIdArray.Contains(lifeRequestData.LifeRequest.FacebookInfo.FacebookId) == true)
            {
                _receiveFriendIdArray.Remove(lifeRequestData.LifeRequest.FacebookInfo.FacebookId);
            }
        }

        if (_receiveFriendIdArray.Count > 0)
        {
            _receiveSendButton.interactable = true;
        }
        else
        {
            _receiveSendButton.interactable = false;
        }
    }

    /// <summary>
    /// Opens a Facebook app request dialog addressed to the ids in _requestFriendIdArray. The
    /// dialog opens only when the friends list is loaded and non-empty and the user is logged in.
    /// The callback handles the recipients that the result reports in To.
    /// </summary>
    public void OnSendButtonClicked()
    {
        UnityEngine.Debug.Log(String.Format("<color=#FF00FF>{0}.OnSendButtonClicked(), {1}</color>", this.ToString(), EMessageMode.Request));

        if (AccountManager.Instance._friendsListResult != null && AccountManager.Instance._friendsListResult.Friends != null &&
            AccountManager.Instance._friendsListResult.Friends.Count > 0)
        {
            // For each recipient with a matching LifeRequests entry, the callback destroys its
            // row, deletes the request on Facebook, and clears its id and type. It then empties
            // the selection and sets the marker and select-all from the Request rows that remain.
            var callback = new FacebookDelegate<IAppRequestResult>(
                result =>
                {
                    // a cancelled or failed request reached nobody: the asks stay
                    if (result.Cancelled || !string.IsNullOrEmpty(result.Error))
                        return;

                    var t_requestDatas = _requestParent.GetComponentsInChildren<LifeRequestData>().ToList();

                    foreach (string i_friendId in result.To)
                    {
                        var t_lifeRequest = AccountManager.Instance.LifeRequests.Find(x => x.FacebookInfo.FacebookId == i_friendId);
                        if (t_lifeRequest != null && t_requestDatas != null)
                        {
                            var t_requestData = t_requestDatas.Find(x => x.LifeRequest == t_lifeRequest);
                            if (t_requestData != null)
                            {
                                // DestroyImmediate removes the row at once, so the remaining-row
                                // count below already excludes it.
                                GameObject.DestroyImmediate(t_requestData.gameObject);
                            }

                            DeleteMessageId(t_lifeRequest.RequestId);

                            // The remaining-row count below filters on RequestType, so resetting
                            // it to None also keeps this entry out of that count.
                            t_lifeRequest.RequestId = null;
                            t_lifeRequest.RequestType = EMessageMode.None;
                        }
                    }

                    _requestFriendIdArray.Clear();
                    if (_requestAllToggle.isOn == true)
                    {
                        _requestAllToggle.SetValue(false);
                    }

                    if (_requestParent.GetComponentsInChildren<LifeRequestData>().ToList().FindAll(x=> x.LifeRequest.RequestType == EMessageMode.Request).Count == 0)
                    {
                        _requestAllToggle.interactable = false;
                        _haveRequestMessage.gameObject.SetActive(false);
                    }
                    else
                    {
                        _requestAllToggle.interactable = true;
                        _haveRequestMessage.gameObject.SetActive(true);
                    }

                    _requestSendButton.interactable = false;

                    AccountManager.Instance.UpdateRequestCount();
                }
            );

            string t_dialogMessage = "Have this free life!";
            OGActionType t_actionType = OGActionType.SEND;
            // ToArray copies the selection at this moment, so toggling rows while the dialog is
            // open does not change the recipients.
            var t_idArray = _requestFriendIdArray.ToArray();
            string t_filters = "";
            string t_dialogTitle = "Wanna send free lives?";

            if (FB.IsLoggedIn == true)
            {
                FB.AppRequest(t_dialogMessage, t_actionType, MessagesDialog.LIFE_FB_OBJECT_ID,
                    t_idArray, t_filters, t_dialogTitle, callback);
            }
        }
    }

    /// <summary>
    /// Grants one life for each selected receive id that has an entry in MyLifeRequests, removes
    /// that row, and deletes the request on Facebook. Every selected id is also dropped from the
    /// local request map, which is saved back. Afterwards the selection, marker, select-all and
    /// send button are reset from the Receive rows that are left.
    /// </summary>
    public void OnAcceptButtonClicked()
    {
        var t_friendRequestMap = AccountManager.Instance.GetLocalRequests();
        var t_requestDatas = _receiveParent.GetComponentsInChildren<LifeRequestData>().ToList();

        foreach (string i_friendId in _receiveFriendIdArray)
        {
            var t_lifeRequest = AccountManager.Instance.MyLifeRequests.Find(x => x.FacebookInfo.FacebookId == i_friendId);
            if (t_lifeRequest != null && t_requestDatas != null)
            {
                InitScript.Instance.AddLife(1);
                var t_requestData = t_requestDatas.Find(x => x.LifeRequest == t_lifeRequest);
                if (t_requestData != null)
                {
                    StartCoroutine(InOutManager.instance.FBLife(t_requestData.gameObject));
                    GameObject.DestroyImmediate(t_requestData.gameObject);
                }

                DeleteMessageId(t_lifeRequest.RequestId);

                t_lifeRequest.RequestId = null;
                t_lifeRequest.RequestType = EMessageMode.None;
            }
            // Runs for each selected id, whether or not a MyLifeRequests entry was found for it.
            if (t_friendRequestMap.ContainsKey(i_friendId))
            {
                t_friendRequestMap.Remove(i_friendId);
            }
        }

        AccountManager.Instance.SetLocalRequests(t_friendRequestMap);
 
        _receiveFriendIdArray.Clear();
        if (_receiveAllToggle.isOn == true)
        {
            _receiveAllToggle.SetValue(false);
        }

        // Accepted rows were removed with DestroyImmediate, so only unaccepted rows are counted
        // here.
        if (_receiveParent.GetComponentsInChildren<LifeRequestData>().ToList().FindAll(x=> x.LifeRequest.RequestType == EMessageMode.Receive).Count == 0)
        {
            _receiveAllToggle.interactable = false;
            _haveReceiveMessage.gameObject.SetActive(false);
        }
        else
        {
            _receiveAllToggle.interactable = true;
            _haveReceiveMessage.gameObject.SetActive(true);
        }

        _receiveSendButton.interactable = false;

        AccountManager.Instance.UpdateRequestCount();
    }

    #region private methods

    /// <summary>
    /// Shows the box for the chosen tab and makes only the other tab's button clickable; None shows
    /// neither box. It then sets the empty-state box as OnEnable does and tints each unread marker.
    /// A call with the current mode only logs.
    /// </summary>
    private void ChangeMessageMode(EMessageMode messageMode)
    {
        if (_uiMessageMode != messageMode)
        {
            _uiMessageMode = messageMode;

            UnityEngine.Debug.Log(String.Format("<color=#FF00FF>{0}.ChangeMessageMode(), {1}</color>", this.ToString(), messageMode.ToString()));

            // Everything is hidden and locked first, so the switch below alone decides what is
            // shown.
            _receiveBox.SetActive(false);
            _requestBox.SetActive(false);
            _noMessagesBox.SetActive(false);

            _receiveButton.interactable = false;
            _requestButton.interactable = false;

            switch (messageMode)
            {
                case EMessageMode.Receive:
                {
                    _receiveBox.SetActive(true);
                    _requestButton.interactable = true;
                    break;
                }

                case EMessageMode.Request:
                {
                    _requestBox.SetActive(true);
                    _receiveButton.interactable = true;
                    break;
                }

                default:
                {
                    break;
                }
            }

            var t_friendList = _receiveParent.GetComponentsInChildren<LifeRequestData>();
            if (t_friendList.Length != 0)
            {
                _noMessagesBox.SetActive(false);
            }
            else
            {
                _noMessagesBox.SetActive(true);
            }

            var t_requestList = _requestParent.GetComponentsInChildren<LifeRequestData>();
            if (t_requestList.Length != 0)
            {
                _noMessagesBox.SetActive(false);
            }
            else if (t_friendList.Length == 0)
            {
                _noMessagesBox.SetActive(true);
            }

            // Markers read their tab's button state, so the open tab's marker gets
            // _haveMessageDisabledColor and the other one is white.
            _haveReceiveMessage.color = (_receiveButton.interactable == true ? Color.white : _haveMessageDisabledColor);
            _haveRequestMessage.color = (_requestButton.interactable == true ? Color.white : _haveMessageDisabledColor);
        }
        else
        {
            UnityEngine.Debug.Log(String.Format("<color=#FF00FF>{0}.ChangeMessageMode(), {1}</color>", this.ToString(), "Already on this mode, you can delete this once you've seen it."));
        }
    }

    /// <summary>
    /// Deletes the request object with this id through the Graph API when logged in. Failures are
    /// only logged as warnings, and when logged out no call is made.
    /// </summary>
    private void DeleteMessageId(string idValue)
    {
        FacebookDelegate<IGraphResult> callback = result =>
        {
            if (!string.IsNullOrEmpty(result.Error))
            {
                Debug.LogWarning(String.Format("{0}.DeleteMessageId() -> has error, idValue = {1}, result.Error = {2}", this.ToString(), idValue, result.Error));
            }
        };

        if (FB.IsLoggedIn == true)
        {
            FB.API("/" + idValue, HttpMethod.DELETE, callback);
        }
    }

    #endregion
}

/// <summary>
/// Extension methods that set a Slider, Toggle or InputField value while its onValueChanged event
/// is swapped for an empty one, so registered listeners do not run for that change.
/// </summary>
public static class UIEventSyncExtensions
{
    /// <summary>
    /// Shared empty events that hold no listeners, so one instance of each serves every call.
    /// </summary>
    private static Slider.SliderEvent emptySliderEvent = new Slider.SliderEvent();
    private static Toggle.ToggleEvent emptyToggleEvent = new Toggle.ToggleEvent();
    private static InputField.OnChangeEvent emptyInputFieldEvent = new InputField.OnChangeEvent();

    public static void SetValue(this UnityEngine.UI.Slider instance, float value)
    {
        Slider.SliderEvent cachedEvent = instance.onValueChanged;
        instance.onValueChanged = emptySliderEvent;
        instance.value = value;
        instance.onValueChanged = cachedEvent;
    }

    /// <summary>
    /// The dialog uses this for row and select-all toggles, so setting them in code does not
    /// re-enter the click handlers. The cached event is put back afterwards, keeping its listeners.
    /// </summary>
    public static void SetValue(this UnityEngine.UI.Toggle instance, bool value)
    {
        Toggle.ToggleEvent cachedEvent = instance.onValueChanged;
        instance.onValueChanged = emptyToggleEvent;
        instance.isOn = value;
        instance.onValueChanged = cachedEvent;
    }

    public static void SetValue(this UnityEngine.UI.InputField instance, string value)
    {
        InputField.OnChangeEvent cachedEvent = instance.onValueChanged;
        instance.onValueChanged = emptyInputFieldEvent;
        instance.text = value;
        instance.onValueChanged = cachedEvent;
    }
}
