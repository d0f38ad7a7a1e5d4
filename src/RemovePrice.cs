using UnityEngine;
using UnityEngine.UI;

public class RemovePrice : MonoBehaviour
{
    public Text PriceText;

    /// <summary>
    /// Shows the store price of "501_removeads" on every enable; without an initialized store the
    /// label keeps its scene text.
    /// </summary>
    private void OnEnable()
    {
        if (Purchaser.m_StoreController != null)
        {
            PriceText.text = Purchaser.m_StoreController.products.WithID("501_removeads").metadata.localizedPriceString;
        }
    }

}
