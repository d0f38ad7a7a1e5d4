/*
 * On each enable, this shows the booster objects only when the saved lastOpenedLevel is above 13.
 * If the store is initialized, it then fills five bundle labels with their localized prices and
 * five more with a higher pre-discount price. That pre-discount price is the store price scaled up
 * by a fixed percentage per bundle, followed by the ISO currency code.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class ShopPricesBanners : MonoBehaviour
{
    public Text[] PriceText;
    public Text[] DiscountPriceText;
    public static IStoreController m_StoreController;
    private string[] discount = new string[5];

    public GameObject[] Boosters;

    void OnEnable()
    {
        // Level 13 or lower, or a missing key read as 0, hides the boosters, while level 14 shows
        // them.
        if (PlayerPrefs.GetInt("lastOpenedLevel") <= 13)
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

        if (Purchaser.m_StoreController != null)
        {
            // Each price is divided by its share of the full price: welcome 50 percent, so 4.99
            // becomes 9.98; harvest 60; farmer 70; barn 75; all 40. The "##.00" format always
            // prints two decimals but no leading zero, so 0.40 at 50 percent prints ".80".
            discount[0] = ((Purchaser.m_StoreController.products.WithID("201_welcome").metadata.localizedPrice * 100m / 50m).ToString("##.00"));
            discount[1] = ((Purchaser.m_StoreController.products.WithID("202_harvest").metadata.localizedPrice * 100m / 60m).ToString("##.00"));
            discount[2] = ((Purchaser.m_StoreController.products.WithID("203_farmer").metadata.localizedPrice * 100m / 70m).ToString("##.00"));
            discount[3] = ((Purchaser.m_StoreController.products.WithID("204_barn").metadata.localizedPrice * 100m / 75m).ToString("##.00"));
            discount[4] = ((Purchaser.m_StoreController.products.WithID("205_all").metadata.localizedPrice * 100m / 40m).ToString("##.00"));
            PriceText[0].text = Purchaser.m_StoreController.products.WithID("201_welcome").metadata.localizedPriceString;
            PriceText[1].text = Purchaser.m_StoreController.products.WithID("202_harvest").metadata.localizedPriceString;
            PriceText[2].text = Purchaser.m_StoreController.products.WithID("203_farmer").metadata.localizedPriceString;
            PriceText[3].text = Purchaser.m_StoreController.products.WithID("204_barn").metadata.localizedPriceString;
            PriceText[4].text = Purchaser.m_StoreController.products.WithID("205_all").metadata.localizedPriceString;

            // The currency code follows with no space, as in "9.98USD", unlike
            // localizedPriceString, which uses the store's own formatting.
            DiscountPriceText[0].text = (discount[0] + Purchaser.m_StoreController.products.WithID("201_welcome").metadata.isoCurrencyCode);
            DiscountPriceText[1].text = (discount[1] + Purchaser.m_StoreController.products.WithID("202_harvest").metadata.isoCurrencyCode);
            DiscountPriceText[2].text = (discount[2] + Purchaser.m_StoreController.products.WithID("203_farmer").metadata.isoCurrencyCode);
            DiscountPriceText[3].text = (discount[3] + Purchaser.m_StoreController.products.WithID("204_barn").metadata.isoCurrencyCode);
            DiscountPriceText[4].text = (discount[4] + Purchaser.m_StoreController.products.WithID("205_all").metadata.isoCurrencyCode);
        }
    }
}
