/*
 * Keeps the HUD's Facebook message badge in step with AccountManager. It recounts whenever
 * RequestCountUpdated fires and whenever the HUD is enabled, and on click it opens the messages
 * dialog if the player is logged in.
 */
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

public class FacebookMessagesHud : MonoBehaviour
{
    [SerializeField]
    private Text _messageCountText;

    [SerializeField]
    private GameObject _notificationBreadCrumb;

    [SerializeField]
    private AskForLivesDialog _askForLivesDialog;

    [SerializeField]
    private MessagesDialog _messagesDialog;

    void Start()
    {
        CheckRequestsForMessages();

        // OnEnable runs before Start and has already subscribed, so removing before adding leaves
        // exactly one subscription.
        AccountManager.Instance.RequestCountUpdated -= CheckRequestsForMessages;
        AccountManager.Instance.RequestCountUpdated += CheckRequestsForMessages;
    }

    private void CheckRequestsForMessages()
    {
        if (_notificationBreadCrumb != null)
        {
            _notificationBreadCrumb.SetActive(false);
        }

        if (_messageCountText != null)
        {
            // The badge counts incoming asks plus received gifts, so 2 + 1 shows 3. When logged
            // out the count is "0", which is shown as empty text with the breadcrumb hidden.
            int askCount = AccountManager.Instance.LifeRequests.FindAll(x => x.RequestType == EMessageMode.Request).Count;
            int giftCount = AccountManager.Instance.MyLifeRequests.FindAll(x => x.RequestType == EMessageMode.Receive).Count;
            _messageCountText.text = (FB.IsLoggedIn) ? (askCount + giftCount).ToString() : "0";

            if (_messageCountText.text == "0")
            {
                _messageCountText.text = "";
                _notificationBreadCrumb.SetActive(false);
            }
            else
            {
                _notificationBreadCrumb.SetActive(true);
            }
        }
    }

    void OnDisable()
    {
        AccountManager.Instance.RequestCountUpdated -= CheckRequestsForMessages;
    }

    void OnEnable()
    {
        AccountManager.Instance.RequestCountUpdated += CheckRequestsForMessages;
        CheckRequestsForMessages();
    }

    public void OnFacebookMessagesButtonClicked()
    {
        if (FB.IsLoggedIn && _messagesDialog != null)
        {
            _messagesDialog.OpenDialog();
        }
    }
}
