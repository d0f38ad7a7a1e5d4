/*
 * Drives the back-button flow of the canvas and the rewarded-video buttons. On Escape, Update
 * hides the open window tagged "UI" and shows TestPopup. If no such window is open, it shows the
 * Exit panel and hides TestPopup. Close reverses this. OnEnable and ShowRewarded both check AMRSDK
 * readiness.
 */
using UnityEngine;
using UnityEngine.UI;
using AMR;
using UI;

public class neversleep : MonoBehaviour {

	
	int conditionValue;
    void Start () {
        Input.multiTouchEnabled = false;
        // Kosullar reads this value, so it must be set before that call.
        conditionValue = 22;
        Kosullar();
        // A missing Session key also reads as 0, which resets the crown count.
        if (PlayerPrefs.GetInt("Session") == 0)
        {
            PlayerPrefs.SetInt("crownNumber", 0);
        }
    }
    private void OnEnable()
    {
        // Loading starts on every enable, so a video may be ready when ShowRewarded runs.
        AMRSDK.loadRewardedVideo();
        // Only the Exit panel swaps its Reward and RewardOff images, keeping exactly one of them
        // active.
        if(gameObject.name== "Exit")
        {
            if (AMRSDK.isRewardedVideoReady())
            {
                GameObject.Find("Canvas").transform.Find("Exit").transform.Find("Image").transform.Find("Reward").gameObject.SetActive(true);
                GameObject.Find("Canvas").transform.Find("Exit").transform.Find("Image").transform.Find("RewardOff").gameObject.SetActive(false);
            }
            else
            {
                GameObject.Find("Canvas").transform.Find("Exit").transform.Find("Image").transform.Find("Reward").gameObject.SetActive(false);
                GameObject.Find("Canvas").transform.Find("Exit").transform.Find("Image").transform.Find("RewardOff").gameObject.SetActive(true);
            }
        }
    }
    public void Close()
    {
        // TestPopup is restored first, then Exit is hidden if open, otherwise tutofacebok.
        if (!GameObject.Find("Canvas").transform.Find("TestPopup").gameObject.activeSelf)
        {
            GameObject.Find("Canvas").transform.Find("TestPopup").gameObject.SetActive(true);
        }
        if(GameObject.Find("Canvas").transform.Find("Exit").gameObject.activeSelf)
        {
            GameObject.Find("Canvas").transform.Find("Exit").gameObject.SetActive(false);
        }
        else
        {
            if(GameObject.Find("Canvas").transform.Find("tutofacebok").gameObject.activeSelf)
            {
                GameObject.Find("Canvas").transform.Find("tutofacebok").gameObject.SetActive(false);
            }
 
        }
    }
    public void CloseApp()
    {
        Application.Quit();
    }
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            GameObject currentOpenWindow = null;
            // FindWithTag returns one active tagged object, so each key press closes at most one
            // window.
            if(GameObject.FindWithTag("UI") != null)
            {
                currentOpenWindow = GameObject.FindWithTag("UI");

            }

            if( currentOpenWindow != null)
            {
                // The GDPR window stays open on Escape, yet TestPopup is still shown.
                if(currentOpenWindow.name != "GDPR")
                {
                    currentOpenWindow.gameObject.SetActive(false);
                }
               
                if (!GameObject.Find("Canvas").transform.Find("TestPopup").gameObject.activeSelf)
                {
                    GameObject.Find("Canvas").transform.Find("TestPopup").gameObject.SetActive(true);
                }
            }else if(currentOpenWindow == null)
            {
                GameObject.Find("Canvas").transform.Find("Exit").gameObject.SetActive(true);
                if (GameObject.Find("Canvas").transform.Find("TestPopup").gameObject.activeSelf)
                {
                    GameObject.Find("Canvas").transform.Find("TestPopup").gameObject.SetActive(false);
                }
            }

        }
	}

    void Kosullar()
    {
        
      // With conditionValue 22, neither 1 nor 2 matches, so this prints 3.
      print(conditionValue==1? 1:conditionValue==2?2:3);
    }
    public void ShowRewarded()
        {            
            if (AMRSDK.isRewardedVideoReady()) {
                // The award flag is stored just before the video starts, and only when one is
                // ready.
                PlayerPrefs.SetInt("RewardedVideoAwards", 1);
                AMRSDK.showRewardedVideo();
            }
        }
}
