using UnityEngine;

/// <summary>
/// The first scene's start-up script: counts the app's starts in "Session" (once a launch).
/// FireBaseTunnel turns true once the map has opened, which ends the first-session funnel events.
/// </summary>
public class StartUp : MonoBehaviour
{
    public static bool FireBaseTunnel;
    static bool counted;

    void Awake()
    {
        if (counted) return;
        counted = true;
        PlayerPrefs.SetInt("Session", PlayerPrefs.GetInt("Session") + 1);
        PlayerPrefs.Save();
        Debug.Log("Session: " + PlayerPrefs.GetInt("Session"));
    }
}
