/*
 * Acts as a hub of static game-state events, reached through THIS once Awake has run.
 * MenuPlayEvent raises OnMenuPlay, and a logged-in Facebook session outside the "game" scene
 * raises OnMapFriend half a second after the object is enabled.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Facebook.Unity;

public class LevelManager : MonoBehaviour {

	public delegate void GameStateEvents();
	public static event GameStateEvents OnMapState;
	public static event GameStateEvents OnEnterGame;
	public static event GameStateEvents OnLevelLoaded;
	public static event GameStateEvents OnMenuPlay;
	public static event GameStateEvents OnMenuComplete;
	public static event GameStateEvents OnStartPlay;
	public static event GameStateEvents OnWin;
	public static event GameStateEvents OnLose;
	public static event GameStateEvents OnMapFriend;

	/// <summary>
	/// Awake sets THIS; nothing sets Instance.
	/// </summary>
	public static LevelManager THIS;
	public static LevelManager Instance;

	public GameObject LevelsMap;

	public bool FacebookEnable;

	void Awake()
	{
		THIS = this;
	}

	public void MenuPlayEvent()
	{
		OnMenuPlay ();
	}



	// Update is called once per frame
	void Update () {
	


		// This runs every frame, so the Login object under Canvas stays hidden for as long as the
		// "menu" scene is active.
		if (SceneManager.GetActiveScene().name == "menu") {
			GameObject.Find ("Canvas").transform.Find ("Login").gameObject.SetActive (false);
		}





	}
		
	void OnEnable()
	{
		if (FB.IsLoggedIn == true) {
			if (SceneManager.GetActiveScene ().name != "game") {
				Invoke ("MapFriendChallange", 0.5f);
			} else {
				// Cancels any pending Invoke of a method named "Fonksiyon" on this component.
				CancelInvoke ("Fonksiyon");
			}
		} else {
			CancelInvoke ("Fonksiyon");
		}
	}



	void MapFriendChallange()
	{
		// Raised only when something has subscribed to it.
		if (OnMapFriend != null) OnMapFriend ();

	}

    void Start()
    {
		// This overrides whatever the inspector set. Interstitial preloading is skipped once ads
		// have been removed.
		FacebookEnable = false;

		if (!AdUtils.getIsRemoveAd ()) {
			AdUtils.loadInterstitialAd ();
		}
    }
}
