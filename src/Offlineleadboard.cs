using UnityEngine;
using UnityEngine.UI;

public class Offlineleadboard : MonoBehaviour
{
	private Text label;

	private void OnEnable()
	{
		this.label = base.transform.Find("Slot").Find("Score").GetComponent<Text>();
		// The key is "Score" plus the open level, e.g. "Score7". A missing key shows 0.
		this.label.text = PlayerPrefs.GetInt("Score" + PlayerPrefs.GetInt("OpenLevel")).ToString();
	}

	private void OnDisable()
	{
		this.label.text = "";
	}
}
