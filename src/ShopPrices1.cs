/*
 * On each enable, this hides every remove-ads offer and the remove-ads button once the saved
 * "remove_ads" value is exactly 5. It then fills six labels with localized prices from the shared
 * Purchaser store controller. Nothing here shows the hidden offers again, and without an
 * initialized store the labels keep their earlier text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class ShopPrices1 : MonoBehaviour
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
            // Indexes 0 to 4 are the small, medium, large, xl and xxl packs, and index 5 is the
            // remove-ads price, so PriceText needs six entries.
            PriceText[0].text = Purchaser.m_StoreController.products.WithID("101_small").metadata.localizedPriceString;
            PriceText[1].text = Purchaser.m_StoreController.products.WithID("102_medium").metadata.localizedPriceString;
            PriceText[2].text = Purchaser.m_StoreController.products.WithID("103_large").metadata.localizedPriceString;
            PriceText[3].text = Purchaser.m_StoreController.products.WithID("104_xl").metadata.localizedPriceString;
            PriceText[4].text = Purchaser.m_StoreController.products.WithID("105_xxl").metadata.localizedPriceString;
            PriceText[5].text = Purchaser.m_StoreController.products.WithID("501_removeads").metadata.localizedPriceString;
        }
    }
}
