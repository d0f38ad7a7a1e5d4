/*
 * Plays the Perfect sound, shows one of two labels at random and hides itself after 0.8 seconds.
 */
using System;
using System.Collections;
using UnityEngine;

public class Perfect : MonoBehaviour
{
	public GameObject[] label;
	private void OnEnable()
	{
		StartCoroutine(PerfectAction());
		// Range(0, 2) excludes its upper bound, so only label 0 or 1 is picked.
		label[UnityEngine.Random.Range(0, 2)].SetActive(true);
	}

	private IEnumerator PerfectAction()
	{
		SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.Perfect);
		yield return new WaitForSeconds(0.8f);
		gameObject.SetActive(false);
		yield break;
	}

	private void OnDisable()
	{
		label[0].gameObject.SetActive(false);
		label[1].gameObject.SetActive(false);
	}

	private void Update()
	{
	}
}
