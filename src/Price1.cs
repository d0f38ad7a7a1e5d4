/*
 * Fills six price labels once, on the first frame, with the localized store prices of the fb_pack1
 * to fb_pack6 products from the shared Purchaser store controller. If the store is not initialized
 * by then, the labels keep their scene text and nothing here refreshes them.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class Price1 : MonoBehaviour
{
    public Text[] PriceText;
    public static IStoreController m_StoreController;         

    void Start()
    {
        if (Purchaser.m_StoreController != null)
        {
            // PriceText needs at least six entries, and index i shows the price of fb_pack(i+1).
            PriceText[0].text = Purchaser.m_StoreController.products.WithID("fb_pack1").metadata.localizedPriceString;
            PriceText[1].text = Purchaser.m_StoreController.products.WithID("fb_pack2").metadata.localizedPriceString;
            PriceText[2].text = Purchaser.m_StoreController.products.WithID("fb_pack3").metadata.localizedPriceString;
            PriceText[3].text = Purchaser.m_StoreController.products.WithID("fb_pack4").metadata.localizedPriceString;
            PriceText[4].text = Purchaser.m_StoreController.products.WithID("fb_pack5").metadata.localizedPriceString;
            PriceText[5].text = Purchaser.m_StoreController.products.WithID("fb_pack6").metadata.localizedPriceString;
        }
    }
}
