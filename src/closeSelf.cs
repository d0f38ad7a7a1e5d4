/*
 * Hides the Loading2 image at start and, when Facebook is logged in on the "menu" scene, loads a
 * map scene after 15 seconds.
 */
using Facebook.Unity;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class closeSelf : MonoBehaviour
{
	public GameObject Loading2;

	private void Start()
	{
		if (FB.IsLoggedIn && SceneManager.GetActiveScene().name == "menu")
		{
			Invoke("CloseMySelf", 15f);
		}
		Loading2.gameObject.GetComponent<Image>().enabled = false;
	}

	/// <summary>
	/// Chooses by lastOpenedLevel: 0–999 loads "map", 1000–4999 loads "map2" (e.g. 1200), and any
	/// other value loads nothing.
	/// </summary>
	public void CloseMySelf()
	{
		int lastOpenedLevel = PlayerPrefs.GetInt("lastOpenedLevel");
		if (lastOpenedLevel >= 0 && lastOpenedLevel < 1000)
		{
			GameObject.Find("Canvas").transform.Find("Loading").gameObject.SetActive(value: true);
			SceneManager.LoadSceneAsync("map");
		}
		else if (lastOpenedLevel >= 1000 && lastOpenedLevel < 5000)
		{
			GameObject.Find("Canvas").transform.Find("Loading").gameObject.SetActive(value: true);
			SceneManager.LoadSceneAsync("map2");
		}
	}
}
