/*
 * Destroys its GameObject one second after it is enabled, using a named Invoke.
 */
using UnityEngine;

public class AutoDestroy : MonoBehaviour
{
    private void OnEnable()
    {
        Invoke("Hide", 1f);
    }
    void Hide()
    {
        Destroy(gameObject);
    }

    void Update()
    {
        
    }
}
