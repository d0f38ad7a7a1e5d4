/*
 * Shows the store price of product "304_exclusive" next to a higher derived price, and shows the
 * booster objects only after level 12.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Purchasing;
using UnityEngine;
using UnityEngine.UI;

public class ExclusivePrice : MonoBehaviour {
    public Text[] PriceText;
    public GameObject[] Boosters;
    public static IStoreController m_StoreController;

    string discount;

    void OnEnable()
    {
        StartCoroutine(TakePrice());

        // GetInt returns 0 when the key is missing, so the boosters stay hidden in that case.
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
        // If the store controller is still null after this 0.2 second wait, both texts keep their
        // current values.
        yield return new WaitForSeconds(0.2f);
        if (Purchaser.m_StoreController != null)
        {
            discount = (((Purchaser.m_StoreController.products.WithID("304_exclusive").metadata.localizedPrice * 100) / (50))).ToString("##.00");
            PriceText[0].text = Purchaser.m_StoreController.products.WithID("304_exclusive").metadata.localizedPriceString;
            PriceText[1].text = discount + Purchaser.m_StoreController.products.WithID("304_exclusive").metadata.isoCurrencyCode;
        }
    }
}
