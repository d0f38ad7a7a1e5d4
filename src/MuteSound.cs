/*
 * On start, hides the assigned Sound object when the Sound pref is 0 or unset, and shows it for
 * any other value.
 */
using UnityEngine;
using UnityEngine.UI;

public class MuteSound : MonoBehaviour {

	public GameObject Sound;
	void Start () {
		
			if(PlayerPrefs.GetInt("Sound") == 0)
			{
				Sound.gameObject.SetActive(false);
			}
			else
			{
				Sound.gameObject.SetActive(true);
			}
	}
	
	void Update () {
		
	}
}
