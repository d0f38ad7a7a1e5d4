/*
 * Counts up to six seconds while active and fills the timer mask's Image with the elapsed
 * fraction, then resets the count and fill and hides this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class OpenCloseTimed : MonoBehaviour
{

    float closeSecond = 0f;
    float maskFill;

    public GameObject timerMask;

    void Update()
    {
        if (closeSecond < 6f)
        {
            closeSecond += Time.deltaTime;
            // At 3 seconds elapsed the fill is 3/6 = 0.5.
            maskFill = closeSecond/6f;

            if (timerMask.GetComponent<Image>().fillAmount < 1f)
            {
                timerMask.GetComponent<Image>().fillAmount = maskFill;
            }
        }
        else
        {
            CloseObject();
        }
    }

    void CloseObject()
    {
        closeSecond = 0f;
        timerMask.GetComponent<Image>().fillAmount = 0f;
        this.gameObject.SetActive(false);
    }

}
