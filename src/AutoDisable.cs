/*
 * Hides its own GameObject one second after every time it is enabled.
 */
using UnityEngine;

public class AutoDisable : MonoBehaviour
{
    
    void OnEnable()
    {
        Invoke("CloseMe", 1);
    }

    void CloseMe()
    {
        gameObject.SetActive(false);
    }
}
