/*
 * Syncs the settings panel's off markers with the saved Music and Sound values each time the
 * component is enabled. The active scene's name picks where the markers live. In "game" and
 * "mapReward" they sit under Canvas/MenuSettings/Image. In any other scene except "menu" they sit
 * under Canvas/MenuSettings/SettingsContent. In "menu" nothing is touched. A saved value of 0
 * shows the marker, and any other value hides it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class AudioSettingsUI : MonoBehaviour
{
    private void OnEnable()
    {
        // This runs on every enable, so the prefs are read again each time the panel opens.
        // Transform.Find returns null when a named child is missing, so each object on these paths
        // must exist or the call throws.
        if (SceneManager.GetActiveScene().name != "menu" && SceneManager.GetActiveScene().name != "game" && SceneManager.GetActiveScene().name != "mapReward")
        {
            // PlayerPrefs.GetInt returns 0 for a key that was never saved, so the "Offs" marker is
            // shown until Music is saved as a nonzero value.
            if (PlayerPrefs.GetInt("Music") == 0)
            {
                GameObject.Find("Canvas").transform.Find("MenuSettings").transform.Find("SettingsContent").transform.Find("MusicOff").transform.Find("Offs").gameObject.SetActive(true);
            }
            else
            {
                GameObject.Find("Canvas").transform.Find("MenuSettings").transform.Find("SettingsContent").transform.Find("MusicOff").transform.Find("Offs").gameObject.SetActive(false);
            }

            // The sound marker is a separate child named "Off" under SoundOff, not "Offs".
            if (PlayerPrefs.GetInt("Sound") == 0)
            {
                GameObject.Find("Canvas").transform.Find("MenuSettings").transform.Find("SettingsContent").transform.Find("SoundOff").transform.Find("Off").gameObject.SetActive(true);
            }
            else
            {
                GameObject.Find("Canvas").transform.Find("MenuSettings").transform.Find("SettingsContent").transform.Find("SoundOff").transform.Find("Off").gameObject.SetActive(false);
            }
        }else if(SceneManager.GetActiveScene().name == "game")
        {
            if (PlayerPrefs.GetInt("Music") == 0)
            {
                GameObject.Find("Canvas").transform.Find("MenuSettings").transform.Find("Image").transform.Find("MusicOff").transform.Find("Offs").gameObject.SetActive(true);
            }
            else
            {
                GameObject.Find("Canvas").transform.Find("MenuSettings").transform.Find("Image").transform.Find("MusicOff").transform.Find("Offs").gameObject.SetActive(false);
            }

            if (PlayerPrefs.GetInt("Sound") == 0)
            {
                GameObject.Find("Canvas").transform.Find("MenuSettings").transform.Find("Image").transform.Find("SoundOff").transform.Find("Off").gameObject.SetActive(true);
            }
            else
            {
                GameObject.Find("Canvas").transform.Find("MenuSettings").transform.Find("Image").transform.Find("SoundOff").transform.Find("Off").gameObject.SetActive(false);
            }
        }else if (SceneManager.GetActiveScene().name == "mapReward")
        {
            // This uses the same object paths and the same 0-versus-nonzero rule as the "game"
            // branch above.
            if (PlayerPrefs.GetInt("Music") == 0)
            {
                GameObject.Find("Canvas").transform.Find("MenuSettings").transform.Find("Image").transform.Find("MusicOff").transform.Find("Offs").gameObject.SetActive(true);
            }
            else
            {
                GameObject.Find("Canvas").transform.Find("MenuSettings").transform.Find("Image").transform.Find("MusicOff").transform.Find("Offs").gameObject.SetActive(false);
            }

            if (PlayerPrefs.GetInt("Sound") == 0)
            {
                GameObject.Find("Canvas").transform.Find("MenuSettings").transform.Find("Image").transform.Find("SoundOff").transform.Find("Off").gameObject.SetActive(true);
            }
            else
            {
                GameObject.Find("Canvas").transform.Find("MenuSettings").transform.Find("Image").transform.Find("SoundOff").transform.Find("Off").gameObject.SetActive(false);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
}
