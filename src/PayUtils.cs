/*
 * Starts payments through a static Java method on Android; the three empty callback methods accept
 * result strings and take no action.
 */
using UnityEngine;
using UnityEngine.UI;

public class PayUtils : MonoBehaviour
{
    private static string  className="com.garbenix.utils.PayUtils";

    public static void doPayment(string chargePoint)
    {
        AndroidJavaClass alertandroid = new AndroidJavaClass (className);
		// chargePoint is passed to the Java method as its only argument.
		alertandroid.CallStatic ("doPayment",new string[]{chargePoint});
    }

    public void successCallback(string _content)
    {
    }

    public void cancelCallback(string _content)
    {
    }

    public void failCallback(string _content)

    {
    }
}
