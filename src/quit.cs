/*
 * Sets up a quit panel when enabled. It shows the crown element only when the saved crownNumber
 * exceeds 1, then uses InitScript's LifesUnlimited value to show either the limited or the
 * unlimited lives text and heart. On disable, it hides one text and heart pair, chosen by the
 * saved LifesInapp value.
 */
using UnityEngine;

public class quit : MonoBehaviour
{
    public GameObject[] heart;
    public GameObject[] text;
    public GameObject limitedDestroy;
    public GameObject CrownQuit;

    void Start()
    {
    }
    void OnEnable()
    {
        if(PlayerPrefs.GetInt("crownNumber") > 1)
        {
            CrownQuit.gameObject.SetActive(true);
        }
        else
        {
            CrownQuit.gameObject.SetActive(false);
        }

         // Both texts and the first two hearts are hidden first, so only the switch below turns a
         // pair back on.
         text[0].gameObject.SetActive(false);
         text[1].gameObject.SetActive(false);

         heart[0].gameObject.SetActive(false);
         heart[1].gameObject.SetActive(false);

        // Any value other than 0 or 1 leaves both pairs hidden and leaves limitedDestroy and
        // heart[2] unchanged.
        switch (InitScriptName.InitScript.Instance.LifesUnlimited)
        {
            case 0: //LIMITED
                limitedDestroy.gameObject.SetActive(true);
                text[0].gameObject.SetActive(true);
                heart[0].gameObject.SetActive(true);
                heart[2].gameObject.SetActive(true);
                break;

            case 1: //UNLIMITED
                limitedDestroy.gameObject.SetActive(false);
                text[1].gameObject.SetActive(true);
                heart[1].gameObject.SetActive(true);
                heart[2].gameObject.SetActive(false);
                break;
        }
       
    }

    void OnDisable()
    {
        // A value of 1 hides the unlimited pair; any other value hides the limited pair.
        if(PlayerPrefs.GetInt("LifesInapp") == 1)
        {
            text[1].gameObject.SetActive(false);
            heart[1].gameObject.SetActive(false);
        }
        else
        {
            text[0].gameObject.SetActive(false);
            heart[0].gameObject.SetActive(false);
        }
        
    }

}
