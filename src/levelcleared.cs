/*
 * Each time this component is enabled, it waits ten seconds and then calls
 * mainscript.Instance.destroyAllballsAllone.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class levelcleared : MonoBehaviour
{
    void Start()
    {
        
    }
	void OnEnable()
	{
        StartCoroutine(PerfectAction());
    }
    IEnumerator PerfectAction()
    {
        // The wait uses scaled time, so a zero Time.timeScale holds off the call.
        yield return new WaitForSeconds(10f);
        mainscript.Instance.destroyAllballsAllone();

    }
}
