/*
 * Moves a map character from the previous level's PathPivot to the next one at one world unit per
 * second. Start schedules StartToMap after 0.2 seconds, which resolves both pivots from
 * "lastOpenedLevel" and sets mapStarted. It also schedules openCrowns after two seconds, and
 * Update then interpolates the position every frame. "Character1" moves only for levels 1 to 999,
 * and any other object only for levels 974 to 3999.
 */
using UnityEngine;

public class MainIconMove : MonoBehaviour {
	private string level;
	private string previousLevel;
	private Transform firstPos;
	private Transform lastPos;
	private float StartTime;
	private float TotalDistanceToDestination;
	public GameObject[] Crowns;
	bool mapStarted;

	void Start()
	{
	Invoke("StartToMap", 0.2f);
		Invoke ("openCrowns", 2f);
	}

	void OnEnable()
	{
		Debug.Log ("CrownSession : " + PlayerPrefs.GetInt ("SessionCrown"));
	}

	public void openCrowns()
	{
		if (GameObject.Find ("Canvas").transform.Find ("CrownGameButton").gameObject.activeSelf == true) {
			// A crownNumber of 2, 3 or 4 shows Crowns 0, 1 or 2. Any other value shows none, and
			// nothing shows while CrownGameButton is inactive.
			if (PlayerPrefs.GetInt ("crownNumber") == 2) {
				Crowns[0].gameObject.SetActive (true);
			} else if(PlayerPrefs.GetInt ("crownNumber") == 3) {
				Crowns[1].gameObject.SetActive (true);
			} else if (PlayerPrefs.GetInt ("crownNumber") == 4) {
				Crowns[2].gameObject.SetActive (true);
			}
		}
	}

		void StartToMap()
		{
		Debug.Log(PlayerPrefs.GetInt("lastOpenedLevel"));
		Debug.Log (PlayerPrefs.GetInt ("OpenLevel"));
		// Names are padded to two digits, and the two thresholds differ by one because level adds
		// one. For example, a lastOpenedLevel of 8 gives "Level09" and "Level08", 9 gives
		// "Level10" and "Level09", and 10 gives "Level11" and "Level10".
		if (PlayerPrefs.GetInt ("lastOpenedLevel") <= 8) {
			level = "Level0" + (PlayerPrefs.GetInt ("lastOpenedLevel") + 1);
		} else {
			level = "Level" + (PlayerPrefs.GetInt ("lastOpenedLevel") + 1);
		}
		if (PlayerPrefs.GetInt ("lastOpenedLevel") <= 9) {
			previousLevel = "Level0" + PlayerPrefs.GetInt ("lastOpenedLevel");
		} else {
			previousLevel = "Level" + PlayerPrefs.GetInt ("lastOpenedLevel");
		}
		if (gameObject.name == "Character1") {
			if (PlayerPrefs.GetInt ("lastOpenedLevel") > 0 && PlayerPrefs.GetInt ("lastOpenedLevel") < 1000) {
				firstPos = GameObject.Find ("LevelsMap").transform.Find ("Levels").transform.Find (previousLevel).transform.Find ("PathPivot").gameObject.transform;
				lastPos = GameObject.Find ("LevelsMap").transform.Find ("Levels").transform.Find (level).transform.Find ("PathPivot").gameObject.transform;
				StartTime = Time.time;
				TotalDistanceToDestination = Vector3.Distance (firstPos.position, lastPos.position);
				GameObject.Find ("Canvas").transform.Find ("Target").gameObject.SetActive (false);

				// When openMenuPlay is 1, the map camera is placed at the destination pivot.
				if (PlayerPrefs.GetInt ("openMenuPlay") == 1) {
					MapCamera mC = FindObjectOfType<MapCamera> ();
					if (mC != null) {
						mC.SetPosition (lastPos.position);
					}
				}
			}

		} else {
			if (PlayerPrefs.GetInt ("lastOpenedLevel") > 973 && PlayerPrefs.GetInt ("lastOpenedLevel") < 4000) {
				firstPos = GameObject.Find ("LevelsMap").transform.Find ("Levels").transform.Find (previousLevel).transform.Find ("PathPivot").gameObject.transform;
				lastPos = GameObject.Find ("LevelsMap").transform.Find ("Levels").transform.Find (level).transform.Find ("PathPivot").gameObject.transform;
				StartTime = Time.time;
				TotalDistanceToDestination = Vector3.Distance (firstPos.position, lastPos.position);
				GameObject.Find ("Canvas").transform.Find ("Target").gameObject.SetActive (false);

					if (PlayerPrefs.GetInt ("openMenuPlay") == 1) {
						MapCamera mC = FindObjectOfType<MapCamera> ();
						if (mC != null) {
							mC.SetPosition (lastPos.position);
						}
					}
			}

		}
			// This flag is set even when the level is out of range, but Update repeats the range
			// check, so the pivots are read only when StartToMap assigned them.
			mapStarted = true;
		}
	// Update is called once per frame
	void Update () {
	
		if (mapStarted == true) {
			if (gameObject.name == "Character1") {
				if (PlayerPrefs.GetInt ("lastOpenedLevel") > 0 && PlayerPrefs.GetInt ("lastOpenedLevel") < 1000) {

					// Dividing elapsed seconds by the distance gives a speed of one unit per
					// second. With a distance of 4, fracJourney is 0.5 after 2 seconds.
					// Vector3.Lerp clamps values above 1, so the character stays on the
					// destination.
					float fracJourney = (Time.time - StartTime) / TotalDistanceToDestination;
					transform.position = Vector3.Lerp (firstPos.position, lastPos.position, fracJourney);

				}
			} else {
				if (PlayerPrefs.GetInt ("lastOpenedLevel") > 973 && PlayerPrefs.GetInt ("lastOpenedLevel") < 4000) {

					float fracJourney = (Time.time - StartTime) / TotalDistanceToDestination;
					transform.position = Vector3.Lerp (firstPos.position, lastPos.position, fracJourney);

				}

			}
		}



	}
}
