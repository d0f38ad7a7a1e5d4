/*
 * Refreshes a life-shop panel each time it is enabled. The video offer shows only when a rewarded
 * video is ready, and the buy buttons and price labels follow the current life count. Update
 * copies the lives timer text into NextLife every frame, and CloseGiveRewarded starts the rewarded
 * video.
 */
using UnityEngine;
using UnityEngine.UI;
using AMR;

public class LiveRewarded : MonoBehaviour {

	public UnityEngine.UI.Button buylife;
	public UnityEngine.UI.Button buylife1;
	public UnityEngine.UI.Button buylife2;
	public GameObject starprice;
	public GameObject starprice2;
	public GameObject Next;
	public Text NextLife;

void OnEnable()
{
		buylife2.interactable = true;		
	if(AMRSDK.isRewardedVideoReady())
	{
			gameObject.transform.Find("Image").transform.Find("Video").gameObject.SetActive(true);
	}
	else
	{
			gameObject.transform.Find("Image").transform.Find("Video").gameObject.SetActive(false);
	}
	// A count of 4 or 5 lives turns off both paid buttons, and 1 to 3 enables only buylife. Any
	// other count, such as 0, leaves the buttons as they were.
	if (InitScriptName.InitScript.Lifes >= 4 && InitScriptName.InitScript.Lifes <=5 ) {
			buylife.interactable = false;
			buylife1.interactable = false;
			starprice.SetActive (false);
			starprice2.SetActive (false);
		} else if (InitScriptName.InitScript.Lifes <= 3 && InitScriptName.InitScript.Lifes > 0) {
			buylife.interactable = true;
			buylife1.interactable = false;
			starprice.SetActive (true);
			starprice2.SetActive (false);
		}
		// Outside the "game" and "menu" scenes, a full five lives hides Next and lifts the timer
		// text to y 264. Fewer lives show Next and place the text at y 95.
		if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "game") {
			if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "menu") {
				if (InitScriptName.InitScript.Lifes == 5) {
					Next.SetActive (false);
					NextLife.rectTransform.localPosition = new Vector3 (59.8f, 264.0f, 0f);
				} else if (InitScriptName.InitScript.Lifes < 5) {
					Next.SetActive (true);
					NextLife.rectTransform.localPosition = new Vector3 (59.8f, 95.0f, 0f);
				}
			}
		}
}
	void Update()
	{
		if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "game")
		{
			NextLife.text = GameObject.Find("LifesTimer").GetComponent<Text>().text;
		}
		else
		{
			NextLife.text = GameObject.Find("Canvas").transform.Find("Lifes").transform.Find("Image").transform.Find("LifesTimer").GetComponent<Text>().text;
		}
	}

	public void CloseGiveRewarded()
	{
			if (AMR.AMRSDK.isRewardedVideoReady()) {
				GameObject.Find ("Canvas").transform.Find ("GemsShop").transform.Find ("Image").transform.Find ("RewardedAds").gameObject.SetActive (false);
				// Stores 8 under "RewardedVideoAwards" just before the video is shown.
				PlayerPrefs.SetInt ("RewardedVideoAwards", 8);
				AMRSDK.showRewardedVideo ();
			}
	}
}
