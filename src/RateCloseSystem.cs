/*
 * Hides the close button each time this object is enabled while the saved OpenLevel value equals
 * 10.
 */
using UnityEngine;

public class RateCloseSystem : MonoBehaviour
{

    public GameObject closeBtn;

    void OnEnable()
    {
        if(PlayerPrefs.GetInt("OpenLevel") == 10)
        {
            closeBtn.gameObject.SetActive(false);
        }
    }

    void Update()
    {
        
    }
}
