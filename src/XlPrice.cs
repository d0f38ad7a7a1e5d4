/*
 * Sets two labels once in Awake, to the supercamp pack price and the fb_pack4 price. The store
 * must already be initialized at that moment, or both labels keep their scene text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;       
public class XlPrice : MonoBehaviour
{
    public Text PriceText;
    public Text PriceText1;

    private void Awake()
    {
        if (Purchaser.m_StoreController != null)
        {
            PriceText.text = Purchaser.m_StoreController.products.WithID("fb_pack_supercamp").metadata.localizedPriceString;
            PriceText1.text = Purchaser.m_StoreController.products.WithID("fb_pack4").metadata.localizedPriceString;  
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
}
