/*
 * Each time it is enabled, this shop variant hides its remove-ads offers and button when the saved
 * "remove_ads" value equals 5, and leaves them as they are otherwise. It then fills six price
 * labels from the shared Purchaser store controller, but only if that controller is already
 * initialized.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class ShopPrices3 : MonoBehaviour
{
    public Text[] PriceText;
    public static IStoreController m_StoreController;

    public GameObject[] removeAds;
    public GameObject removeAdsButton;

    void OnEnable()
    {
        if (PlayerPrefs.GetInt("remove_ads") == 5)
        {
            foreach (var ad in removeAds)
            {
                ad.SetActive(false);
            }
            removeAdsButton.gameObject.SetActive(false);
        }

        if (Purchaser.m_StoreController != null)
        {
            // This variant skips the medium pack. Indexes 0 to 4 are small, large, xl, xxl and
            // extra, and remove ads sits at index 5.
            PriceText[0].text = Purchaser.m_StoreController.products.WithID("101_small").metadata.localizedPriceString;
            PriceText[1].text = Purchaser.m_StoreController.products.WithID("103_large").metadata.localizedPriceString;
            PriceText[2].text = Purchaser.m_StoreController.products.WithID("104_xl").metadata.localizedPriceString;
            PriceText[3].text = Purchaser.m_StoreController.products.WithID("105_xxl").metadata.localizedPriceString;
            PriceText[4].text = Purchaser.m_StoreController.products.WithID("106_extra").metadata.localizedPriceString;
            PriceText[5].text = Purchaser.m_StoreController.products.WithID("501_removeads").metadata.localizedPriceString;
        }
    }
}
