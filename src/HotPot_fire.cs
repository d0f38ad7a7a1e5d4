/*
 * Hides its own game object one second after each activation, so every re-enable shows it for one
 * second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HotPot_fire : MonoBehaviour
{
    void OnEnable()
    {
        StartCoroutine(PerfectAction());
    }

    IEnumerator PerfectAction()
    {
        yield return new WaitForSeconds(1f);

        gameObject.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
