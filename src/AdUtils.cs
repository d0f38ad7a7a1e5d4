/*
 * Forwards ad, session, pause and quit requests from Unity to static methods of the Android Java
 * class named in className, and reads back whether ads are removed. Every call builds a fresh
 * AndroidJavaClass and invokes a Java static method of the same name, so the names here must match
 * the Java side exactly.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdUtils : MonoBehaviour
{
    private static string className="com.garbenix.utils.AdUtils";
    public static void loadInterstitialAd()
    {
        AndroidJavaClass alertandroid = new AndroidJavaClass (className);
		// The empty string array becomes the params argument list, so the Java method is called
		// with no arguments.
		alertandroid.CallStatic ("loadInterstitialAd",new string[]{});
    }

    public static void loadRewardVideoAd()
    {
        AndroidJavaClass alertandroid = new AndroidJavaClass (className);
		alertandroid.CallStatic ("loadRewardVideoAd",new string[]{});
    }

    public void errorCallback(string _content)
    {
    }

    public static void quitGame()
    {
       AndroidJavaClass  alertandroid=new AndroidJavaClass(className);
       alertandroid.CallStatic("quitGame",new string[]{});
    }

    public static bool getIsRemoveAd()
    {
        AndroidJavaClass alertandroid = new AndroidJavaClass(className);
        // CallStatic<bool> converts the Java return value into a C# bool.
        return alertandroid.CallStatic<bool>("getIsRemoveAd", new string[] {});
    }

    public static void pauseGame()
    {
        AndroidJavaClass alertandroid = new AndroidJavaClass(className);
        alertandroid.CallStatic("pauseGame", new string[] { });
    }

    public static void startSession()
    {
        AndroidJavaClass alertandroid = new AndroidJavaClass(className);
        alertandroid.CallStatic("startSession", new string[] { });
    }

    public static void finishSession()
    {
        AndroidJavaClass alertandroid = new AndroidJavaClass(className);
        alertandroid.CallStatic("finishSession", new string[] { });
    }

    public static void loadInterstitialAdBetweenScreens(string screenname)
    {
        AndroidJavaClass alertandroid = new AndroidJavaClass(className);
        alertandroid.CallStatic("loadInterstitialAdBetweenScreens", new string[] { screenname });
    }
    public static AdsAbc ads;
}
