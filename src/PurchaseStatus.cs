/*
 * Shows one purchase status: every status text and the continue button are hidden first, then the
 * text for the given number is shown, with the continue button added for statuses 1 and 2.
 */
using UnityEngine;

public class PurchaseStatus : MonoBehaviour
{
    public static PurchaseStatus Instance;

    public GameObject[] StatusTextObject;

    public GameObject ContinueButton;

    public void OpenPurchaseStatus(int StatusNumber)
    {
        for (var i = 0; i < StatusTextObject.Length; i++)
        {
            if (StatusTextObject[i].activeSelf)
            {
                StatusTextObject[i].SetActive(false);
            }
        }
        if (ContinueButton.activeSelf)
        {
            ContinueButton.SetActive(false);
        }
        // Any number other than 0, 1 or 2 leaves everything hidden; case 2 reads index 2, so it
        // needs at least three entries in StatusTextObject.
        switch (StatusNumber)
        {
            case 0:
                StatusTextObject[0].SetActive(true);
                break;
            case 1:
                StatusTextObject[1].SetActive(true);
                ContinueButton.SetActive(true);
                break;
            case 2:
                StatusTextObject[2].SetActive(true);
                ContinueButton.SetActive(true);
                break;
            default:
                break;
                
        }
    }
}
