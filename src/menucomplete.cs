/*
 * Plays the applause clip each time this object is enabled. On disable, the coroutine is started
 * on SoundBase, because a disabled object cannot run coroutines. After one second it sets the
 * volume back to 1 unless it is 0, so a muted player stays muted.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class menucomplete : MonoBehaviour {
	void Start () {

	}
	private void OnEnable()
	{
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.aplauds);

    }
	private void OnDisable()
	{
		SoundBase.Instance.StartCoroutine(Close());
	}
	public IEnumerator Close()
	{
		yield return new WaitForSeconds(1);
		if (SoundBase.Instance.GetComponent<AudioSource>().volume != 0)
			SoundBase.Instance.GetComponent<AudioSource>().volume = 1;
	}
}
