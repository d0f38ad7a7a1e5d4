/*
 * When enabled, this shows the boosters only past level 12. After a 0.2-second delay, it fills
 * PriceText[0] with the special bundle's localized price and PriceText[1] with that price scaled
 * up as a 70 percent share, plus the ISO currency code.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class SpecialPrice : MonoBehaviour
{
    public Text[] PriceText;

    private string discount;
    public GameObject[] Boosters;
    public static IStoreController m_StoreController;

    private void OnEnable()
    {
        // The coroutine runs up to its first yield at once, so the booster toggling below finishes
        // before any price is read.
        StartCoroutine(TakePrice());
        if (PlayerPrefs.GetInt("lastOpenedLevel") <= 12)
        {
            foreach (var booster in Boosters)
            {
                booster.SetActive(false);
            }
        }
        else
        {
            foreach (var booster in Boosters)
            {
                booster.SetActive(true);
            }
        }
    }

    IEnumerator TakePrice()
    {
        yield return new WaitForSeconds(0.2f);
        if (Purchaser.m_StoreController != null)
        {
            // At 70 percent, a price of 6.99 shows as 9.99, because 6.99 × 100 / 70 = 9.9857 and
            // only two decimals are printed.
            discount = ((Purchaser.m_StoreController.products.WithID("302_special").metadata.localizedPrice * 100m / 70m).ToString("##.00"));
            PriceText[0].text = Purchaser.m_StoreController.products.WithID("302_special").metadata.localizedPriceString;
            PriceText[1].text = (discount + Purchaser.m_StoreController.products.WithID("302_special").metadata.isoCurrencyCode);
        }
    }
}
