using UnityEngine;
using UnityEngine.UI;

public class RemovePrice : MonoBehaviour
{
    public Text PriceText;

    /// <summary>
    /// Writes fixed text on every enable. It never reads the store, so the label does not follow
    /// the store's locale.
    /// </summary>
    private void OnEnable()
    {
        PriceText.text = "¥6.00";
    }

}
