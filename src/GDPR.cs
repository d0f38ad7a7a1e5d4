/*
 * Shows a consent popup on the first session, or until consent is saved, and decides whether the
 * player is European from the store currency code of one product. Start wires the Accept button;
 * when online, it hides the Facebook button and runs the check one second later. AcceptConditions
 * stores gdpr = 5, notifies AdmostStart and brings the Facebook button back.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using InitScriptName;
using UnityEngine.Purchasing;
using StoreName;

public class GDPR : MonoBehaviour
{
    /// <summary>
    /// CheckEU matches these codes by substring against the product's currency code.
    /// </summary>
    private string[] _europeanCurrencyCodes = new string[] {
            "EUR",
            "ALL",
            "AZN",
            "BYN",
            "BAM",
            "BGN",
            "HRK",
            "CZK",
            "DKK",
            "HUF",
            "ISK",
            "CHF",
            "MKD",
            "NOK",
            "PLN",
            "RON",
            "RSD",
            "SEK",
            "CHF",
            "GBP"
    };

    public string Country;
    public static IStoreController m_StoreController; // the Unity Purchasing system
    public static bool check;
    public GameObject Admost,GDPRpop,FacebookButton;

    int SessionCount;
    // Start is called before the first frame update
    void Start()
    {
       
        GameObject.Find("Canvas").transform.Find("GDPR").transform.Find("Image").transform.Find("Accept").gameObject.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() => AcceptConditions());
        SessionCount = PlayerPrefs.GetInt("Session");
        // gdpr stays 0 until AcceptConditions saves 5, so the popup comes back on each launch
        // until consent is given.
        if (SessionCount == 0 || PlayerPrefs.GetInt("gdpr") == 0)
        {
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {
                FacebookButton.gameObject.SetActive(false);
                Invoke("OpenGDPR", 1);
            }
        }
       
    }
    private void OpenGDPR()
    {
       
        // Without a store controller the currency can't be read, so the popup is skipped and only
        // the Facebook button returns.
        if (Purchaser.m_StoreController != null)
        {
            Country = Purchaser.m_StoreController.products.WithID("101_small").metadata.isoCurrencyCode;
            Debug.Log(Country);
            CheckEU();
        }
        else
        {
            ButtonsOpen();
        }
    }
    private void CheckEU()
    {
        foreach (var c in _europeanCurrencyCodes)
        {
            // Contains also matches when a listed code appears anywhere inside Country; check is
            // static, so once set it stays true for later GDPR instances.
            if (Country.Contains(c))
            {
                Debug.Log("EU Vatandaşı: " + c);
                GDPRpop.gameObject.SetActive(true);
                check = true;
            }
        }
        // For codes outside the list the popup is opened and accepted at once, which records
        // consent without any player input.
        if (check == false)
        {
            GDPRpop.gameObject.SetActive(true);
            AcceptConditions();
        }
    }
    public void AcceptConditions()
    {
        PlayerPrefs.SetInt("gdpr", 5);
        AdmostStart.Instance.GdprCondition();
        GDPRpop.gameObject.SetActive(false);
        ButtonsOpen();
    }
    public void ButtonsOpen()
    {
        FacebookButton.gameObject.SetActive(true);
    }
    public void Privacy()
    {
        Application.OpenURL("http://studio.example/policy/popland.html");
    }
    public void Terms()
    {
        Application.OpenURL("http://studio.example/policy/terms_and_conditions.html");
    }
}
