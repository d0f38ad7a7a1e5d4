using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills the small camp pack price and the fb_pack1 price, once at Start.
/// </summary>
public class SmallPrice : MonoBehaviour
{
    public Text PriceText;
    public Text PriceText1;
    // Start is called before the first frame update
    void Start()
    {
        // If the store is not initialized at Start, both labels keep their scene text.
        if (Purchaser.m_StoreController != null)
        {
            PriceText.text = Purchaser.m_StoreController.products.WithID("fb_pack_smallcamp").metadata.localizedPriceString;
            PriceText1.text = Purchaser.m_StoreController.products.WithID("fb_pack1").metadata.localizedPriceString;
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
}
