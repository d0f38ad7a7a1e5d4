using System;
using System.Collections;
using UnityEngine;

public class Perfect : MonoBehaviour
{
	public GameObject[] label;
	private void OnEnable()
	{
		base.StartCoroutine(this.PerfectAction());
		// The int overload excludes the upper bound, so label 0 or 1 is shown.
		this.label[UnityEngine.Random.Range(0, 2)].SetActive(true);
	}

	private IEnumerator PerfectAction()
	{
		SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.Perfect);
		yield return new WaitForSeconds(0.8f);
		// Deactivating runs OnDisable, which hides both labels, so the next showing starts with
		// just one.
		base.gameObject.SetActive(false);
		yield break;
	}

	private void OnDisable()
	{
		this.label[0].gameObject.SetActive(false);
		this.label[1].gameObject.SetActive(false);
	}

	private void Update()
	{
	}
}
