/*
 * Each frame, shows the fire object only while neither MenuComplete nor Loading is active under
 * Canvas and the saved Music value is nonzero.
 */
using UnityEngine;

public class firesound : MonoBehaviour
{
    public GameObject fire;
    AudioSource audio;
    // Update is called once per frame
    void Update()
    {
        if(GameObject.Find("Canvas").transform.Find("MenuComplete").gameObject.activeSelf== true || GameObject.Find("Canvas").transform.Find("Loading").gameObject.activeSelf == true)
            fire.gameObject.SetActive(false);
        else
        {
            if(PlayerPrefs.GetInt("Music") == 0)
                fire.gameObject.SetActive(false);
            else
                fire.gameObject.SetActive(true);
        }
    }
}
