/*
 * Sets up OneSignal push notifications when this component starts, registers a callback for opened
 * notifications, then tags the device with the app's version.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OneNotification : MonoBehaviour
{
    // Start is called before the first frame update

    void Start()
    {

        OneSignal.StartInit("YOUR_ONESIGNAL_APP_ID", "YOUR_GOOGLE_PROJECT_NUMBER")
        .HandleNotificationOpened(HandleNotificationOpened)
        .EndInit();

        OneSignal.SendTag("TesterKey", Application.version);
    }

    private static void HandleNotificationOpened(OSNotificationOpenedResult result)
    {

    }

}
