/*
 * Enabling this toggles the boosters by level right away and starts a coroutine. After 0.2 seconds
 * of scaled time, the coroutine writes the starter bundle's localized price to PriceText[0] and
 * double that price, with the ISO currency code, to PriceText[1]. Deactivating the object during
 * the wait stops the coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class StarterPrice : MonoBehaviour
{
    public Text[] PriceText;
    private string discount;
    public GameObject[] Boosters;

    public static IStoreController m_StoreController;         

    private void OnEnable()
    {
        StartCoroutine(TakePrice());
        // Level 12 or lower hides the boosters, and 13 and above shows them. A missing key reads
        // as 0.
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
            // Treating the price as a 50 percent share doubles it: 2.49 × 100 / 50 prints "4.98".
            discount = ((Purchaser.m_StoreController.products.WithID("301_starter").metadata.localizedPrice * 100m / 50m).ToString("##.00"));
            PriceText[0].text = Purchaser.m_StoreController.products.WithID("301_starter").metadata.localizedPriceString;
            PriceText[1].text = (discount + Purchaser.m_StoreController.products.WithID("301_starter").metadata.isoCurrencyCode);
        }
    }
}
