/*
 * Switches between the "map" and "map2" scenes when this object's 2D trigger meets an object named
 * "MapLoad2" or "MapLoad1", showing a loading overlay first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MapLoad : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		switch(other.gameObject.name)
		{
		case "MapLoad2":
			
			// The overlay is shown whatever the current scene, but the load happens only when
			// leaving the matching scene.
			GameObject.Find ("Canvas").transform.Find ("LoadingMapUp").gameObject.SetActive (true);
			if (SceneManager.GetActiveScene ().name == "map") {
				// Zero makes the next map start skip the camera placement that MainIconMove
				// performs when openMenuPlay is 1.
				PlayerPrefs.SetInt ("openMenuPlay", 0);
				SceneManager.LoadSceneAsync ("map2");
			}
			break;
		case "MapLoad1":
			
			GameObject.Find ("Canvas").transform.Find ("LoadingMapDown").gameObject.SetActive (true);
			if (SceneManager.GetActiveScene ().name == "map2") {
				PlayerPrefs.SetInt ("openMenuPlay", 0);
				SceneManager.LoadSceneAsync ("map");
			}
			break;
		
		}
	}
}
