/*
 * Picks which intro image to show from the "GameLanguage" preference, once when the object starts,
 * and writes a derived value under the separate "language" key. Only Turkish and Chinese get their
 * own image, and every other listed language shows the English one. An unset key reads as an empty
 * string. That value, or any unlisted one, matches no case, so nothing is written and all three
 * images stay as the scene left them.
 */
using UnityEngine;
using UnityEngine.UI;


public class Language : MonoBehaviour {

	public GameObject IntroImage_English;

	public GameObject IntroImage_Turkish;

	public GameObject IntroImage_Chinese;

	void Start () {
		// The key that is read differs from the key that is written: "GameLanguage" holds the
		// player's choice, and "language" receives the value this switch derives from it.
		switch(PlayerPrefs.GetString("GameLanguage"))
		{
		case "Turkish":
			PlayerPrefs.SetString ("language", "Turkish");
			IntroImage_English.gameObject.SetActive (false);
			IntroImage_Turkish.gameObject.SetActive (true);
			IntroImage_Chinese.gameObject.SetActive(false);
			break;

		case "English":
			PlayerPrefs.SetString ("language","English");
			IntroImage_English.gameObject.SetActive (true);
			IntroImage_Turkish.gameObject.SetActive (false);
			IntroImage_Chinese.gameObject.SetActive(false);
			break;

		// French, Spanish, Portuguese and Japanese store "English" under "language". German,
		// Arabic, Russian and Korean store their own name but still show the English image.
		case "French":
			PlayerPrefs.SetString("language","English");
			IntroImage_English.gameObject.SetActive (true);
			IntroImage_Turkish.gameObject.SetActive (false);
			IntroImage_Chinese.gameObject.SetActive(false);
			break;
		
		case "Spanish":
			PlayerPrefs.SetString("language","English");
			IntroImage_English.gameObject.SetActive (true);
			IntroImage_Turkish.gameObject.SetActive (false);
			IntroImage_Chinese.gameObject.SetActive(false);
			break;

		case "German":
			PlayerPrefs.SetString("language","German");
			IntroImage_English.gameObject.SetActive (true);
			IntroImage_Turkish.gameObject.SetActive (false);
			IntroImage_Chinese.gameObject.SetActive(false);
			break;

		case "Arabic":
			PlayerPrefs.SetString("language","Arabic");
			IntroImage_English.gameObject.SetActive (true);
			IntroImage_Turkish.gameObject.SetActive (false);
			IntroImage_Chinese.gameObject.SetActive(false);
			break;

		case "Chinese":
			PlayerPrefs.SetString("language","Chinese");
			IntroImage_English.gameObject.SetActive (false);
			IntroImage_Turkish.gameObject.SetActive (false);
			IntroImage_Chinese.gameObject.SetActive(true);
			break;

		case "Portuguese":
			PlayerPrefs.SetString("language","English");
			IntroImage_English.gameObject.SetActive (true);
			IntroImage_Turkish.gameObject.SetActive (false);
			IntroImage_Chinese.gameObject.SetActive(false);
			break;

		case "Russian":
			PlayerPrefs.SetString("language","Russian");
			IntroImage_English.gameObject.SetActive (true);
			IntroImage_Turkish.gameObject.SetActive (false);
			IntroImage_Chinese.gameObject.SetActive(false);
			break;

		case "Korean":
			PlayerPrefs.SetString("language","Korean");
			IntroImage_English.gameObject.SetActive (true);
			IntroImage_Turkish.gameObject.SetActive (false);
			IntroImage_Chinese.gameObject.SetActive(false);
			break;

		case "Japanese":
			PlayerPrefs.SetString("language","English");
			IntroImage_English.gameObject.SetActive (true);
			IntroImage_Turkish.gameObject.SetActive (false);
			IntroImage_Chinese.gameObject.SetActive(false);
			break;
		}
	}

}
