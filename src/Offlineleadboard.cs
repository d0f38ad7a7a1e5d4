/*
 * Fills the Slot/Score label with the stored score of the open level, and clears it on disable.
 */
using UnityEngine;
using UnityEngine.UI;

public class Offlineleadboard : MonoBehaviour
{
	private Text label;

	private void OnEnable()
	{
		label = transform.Find("Slot").Find("Score").GetComponent<Text>();
		// Level 7 reads the key "Score7". A missing key shows 0.
		label.text = PlayerPrefs.GetInt("Score" + PlayerPrefs.GetInt("OpenLevel")).ToString();
	}

	private void OnDisable()
	{
		label.text = "";
	}
}
