using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the store price of "fb_pack_smallcamp", read once at Start; without an initialized store
/// the label keeps its scene text.
/// </summary>
public class RemovepcakCam1Price : MonoBehaviour
{
    public Text PriceText;
    // Start is called before the first frame update
    void Start()
    {
        // Without this check, reading products before the store initializes would throw.
        if (Purchaser.m_StoreController != null)
        {
            PriceText.text = Purchaser.m_StoreController.products.WithID("fb_pack_smallcamp").metadata.localizedPriceString;
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

}
