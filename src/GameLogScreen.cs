using UnityEngine;
using UnityEngine.UI;

public class GameLogScreen : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Transform.Find also reaches inactive children, which GameObject.Find cannot.
        GameObject.Find("Canvas").transform.Find("LoadingOpen").gameObject.SetActive(true);
        // In reward mode the score and progress bar are hidden.
        if (PlayerPrefs.GetInt("RewadLevels") == 5)
        {
            GameObject.Find("Canvas").transform.Find("Scores").gameObject.SetActive(false);
            GameObject.Find("Canvas").transform.Find("ProgressBar").gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
