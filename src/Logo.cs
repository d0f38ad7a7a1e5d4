/*
 * Chooses between two logo objects once at start, from the "GameLanguage" preference. "Japanese"
 * shows LogoJap and hides LogoOrg, and each other listed language does the reverse. An unset key
 * reads as an empty string, which matches no case, like any unlisted value, and leaves both logos
 * in their scene state.
 */
using UnityEngine;

public class Logo : MonoBehaviour {
	public GameObject LogoOrg;
	public GameObject LogoJap;
	// Use this for initialization
	void Start () {
		switch(PlayerPrefs.GetString("GameLanguage"))
		{
		case "Turkish":
			LogoJap.gameObject.SetActive (false);
			LogoOrg.gameObject.SetActive (true);
			break;

		case "English":
			LogoJap.gameObject.SetActive (false);
			LogoOrg.gameObject.SetActive (true);
			break;

		case "French":
			LogoJap.gameObject.SetActive (false);
			LogoOrg.gameObject.SetActive (true);
			break;

		case "Spanish":
			LogoJap.gameObject.SetActive (false);
			LogoOrg.gameObject.SetActive (true);
			break;

		case "German":
			LogoJap.gameObject.SetActive (false);
			LogoOrg.gameObject.SetActive (true);
			break;

		case "Arabic":
			LogoJap.gameObject.SetActive (false);
			LogoOrg.gameObject.SetActive (true);
			break;

		// Unlike the intro-image choice in Language, Chinese uses the original logo here.
		case "Chinese":
			LogoJap.gameObject.SetActive (false);
			LogoOrg.gameObject.SetActive (true);
			break;

		case "Portuguese":
			LogoJap.gameObject.SetActive (false);
			LogoOrg.gameObject.SetActive (true);
			break;

		case "Russian":
			LogoJap.gameObject.SetActive (false);
			LogoOrg.gameObject.SetActive (true);
			break;

		case "Korean":
			LogoJap.gameObject.SetActive (false);
			LogoOrg.gameObject.SetActive (true);
			break;
		
		case "Japanese":
			LogoOrg.gameObject.SetActive (false);
			LogoJap.gameObject.SetActive (true);
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
