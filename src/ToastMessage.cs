using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A short message over the screen, shown by this object's UI Text (the "ToastMessage" object must
/// stay active to be found) and hidden again after a short toast's time.
/// </summary>
public class ToastMessage : MonoBehaviour
{
    public float duration = 2f;

    public void showToastOnUiThread(string toastString)
    {
        Debug.Log("Toast: " + toastString);
        Text text = GetComponent<Text>();
        text.text = toastString;
        text.enabled = true;
        CancelInvoke("Hide");
        Invoke("Hide", duration);
    }

    void Hide()
    {
        GetComponent<Text>().enabled = false;
    }
}
