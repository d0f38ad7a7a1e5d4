/*
 * Drives the slide-in settings menu. The button handlers turn on the Canvas/MenuSettings object
 * and start OpenMenuSettings, and Close starts CloseMenuSettings, which undoes that. The three
 * open flags are set only inside those coroutines, after their delays. Start relies on a fixed
 * hierarchy under the object named "Canvas" and hides several of its children. Update sets the
 * account buttons every frame from the login state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;
using System;
using Object = UnityEngine.Object;
using UnityEngine.SceneManagement;

public class MenuSettings : MonoBehaviour
{
    public GameObject SetContent, FbContent, CloseButton, ConnectNow;
    public GameObject Sync,  LogOut, Login,SyncBtn,SyncBtnDeactive;
    public GameObject FacebookMessageBtn;
    /// <summary>
    /// Neither field is read or written in this class.
    /// </summary>
    private float StartTime, TotalDistanceToDestination;
    public bool SettingsOpen, FacebookOpen, ConnectNowOpen;
    Animator anim;

    /// <summary>
    /// Each chained transform.Find returns null if a child is missing, so a renamed object makes
    /// Start throw here. GameObject.Find only finds active objects, so "Canvas" must be active.
    /// </summary>
    void Start()
    {     
        SettingsOpen = false;
        FacebookOpen = false;
        ConnectNowOpen = false;
        anim = GetComponent<Animator>();
        Text versionText = GameObject.Find("Canvas").transform.Find("MenuSettings")
                         .transform.Find("SettingsContent")
                         .transform.Find("Support")
                         .transform.Find("Version").GetComponent<Text>();

        // Shows the application version and the user id from the "playfabid" preference. An unset
        // preference gives an empty id.
        versionText.text = "V " + Application.version;
        GameObject.Find("Canvas").transform.Find("MenuSettings")
            .transform.Find("SettingsContent")
            .transform.Find("Support")
            .transform.Find("PlayfabId").GetComponent<Text>().text = "User Id :  " + PlayerPrefs.GetString("playfabid");
        
        GameObject.Find("Canvas").transform.Find("MenuSettings")
            .transform.Find("SettingsContent")
            .transform.Find("Info").gameObject.SetActive(false);

        GameObject.Find("Canvas").transform.Find("MenuSettings")
           .transform.Find("SettingsContent")
           .transform.Find("Support").gameObject.SetActive(false);


        GameObject.Find("Canvas").transform.Find("MenuSettings")
            .transform.Find("FacebookLogin").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.Find("MenuSettings")
            .transform.Find("FacebookMessagesBtn").gameObject.SetActive(false);
    }

    /// <summary>
    /// This runs every frame, so it overrides any other script that activates these buttons.
    /// LogOut, Login and the message button stay hidden in both branches, and only Sync depends on
    /// FB.IsLoggedIn.
    /// </summary>
    void Update()
    {
        if (FB.IsLoggedIn)
        {
            Sync.gameObject.SetActive(true);
            LogOut.gameObject.SetActive(false);
            Login.gameObject.SetActive(false);
            FacebookMessageBtn.gameObject.SetActive(false);
        }
        else
        {
            Sync.gameObject.SetActive(false);
            LogOut.gameObject.SetActive(false);
            Login.gameObject.SetActive(false);
            FacebookMessageBtn.gameObject.SetActive(false);
        }
    }

    void OnEnable()
    {

    }

    public void FaceButton()
    {
        SetContent.gameObject.SetActive(false);
        FbContent.gameObject.SetActive(false);
    }

    /// <summary>
    /// SettingsOpen becomes true only after the 0.2 s delay in OpenMenuSettings. A second press
    /// inside that delay therefore takes the open path again and starts another coroutine.
    /// </summary>
    public void Settings()
    {
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);

        if (!SettingsOpen)
        {
            // The interstitial is loaded only when AdUtils.getIsRemoveAd() returns false.
            if (!AdUtils.getIsRemoveAd()) AdUtils.loadInterstitialAd();

            GameObject.Find("Canvas").transform.Find("MenuSettings").gameObject.SetActive(true);
            StartCoroutine(OpenMenuSettings());
            SetContent.gameObject.SetActive(true);
        }
        else
        {
            Close();
        }
    }

    /// <summary>
    /// ConnectNow is hidden on both paths. Only the open path shows the menu, and only the other
    /// path hides SetContent.
    /// </summary>
    public void Connect()
    {
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);

        if (!ConnectNowOpen)
        {
            GameObject.Find("Canvas").transform.Find("MenuSettings").gameObject.SetActive(true);
            StartCoroutine(OpenMenuSettings());
            ConnectNow.gameObject.SetActive(false);
        }
        else
        {
            ConnectNow.gameObject.SetActive(false);
            SetContent.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the settings panel in place of the other panels. When logged in, it destroys every
    /// object tagged "messagePeople", which clears the message list.
    /// </summary>
    public void SettingsContent()
    {
        SetContent.gameObject.SetActive(true);
        ConnectNow.gameObject.SetActive(false);
        if (FbContent.gameObject.activeSelf)
        {
            FbContent.gameObject.SetActive(false);
        }
        if (FB.IsLoggedIn)
        {
            GameObject[] allObjectsInScene = GameObject.FindGameObjectsWithTag("messagePeople");
            foreach (GameObject o in allObjectsInScene)
            {
                Destroy(o.gameObject);
            }
        }
    }

    /// <summary>
    /// The menu opens only while FacebookOpen is false. Either way SetContent ends up hidden.
    /// </summary>
    public void FacebookMessages()
    {
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);

        if (!FacebookOpen)
        {
            GameObject.Find("Canvas").transform.Find("MenuSettings").gameObject.SetActive(true);
            StartCoroutine(OpenMenuSettings());
            if (SetContent.gameObject.activeSelf)
            {
                SetContent.gameObject.SetActive(false);
            }
        }
        else if (SetContent.gameObject.activeSelf)
        {
            SetContent.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Swaps the sync button for its inactive version, so it cannot be pressed again until
    /// something reverses the swap.
    /// </summary>
    public void SyncBtnActive()
    {
        SyncBtnDeactive.gameObject.SetActive(true);
        SyncBtn.gameObject.SetActive(false);
    }

    /// <summary>
    /// Waits 0.2 s before enabling the Animator and sliding in, then hides the "Settings" object.
    /// It always marks the menu as the settings view and clears the other two flags.
    /// </summary>
    public IEnumerator OpenMenuSettings()
    {
        yield return new WaitForSeconds(0.2f);
        anim.enabled = true;
        anim.Play("slide_map_in");

        GameObject.Find("Canvas").transform.Find("Settings").gameObject.SetActive(false);

        SettingsOpen = true;
        FacebookOpen = false;
        ConnectNowOpen = false;
    }

    /// <summary>
    /// Does nothing unless a flag is set, so pressing it again during the one-second close has no
    /// effect. The "messagePeople" objects are destroyed at once, before the slide-out ends.
    /// </summary>
    public void Close()
    {
        if (SettingsOpen || FacebookOpen || ConnectNowOpen)
        {
            anim.Play("slide_map_out");
            if (FB.IsLoggedIn)
            {
                GameObject[] allObjectsInScene =
                    GameObject.FindGameObjectsWithTag("messagePeople");
                foreach (GameObject o in allObjectsInScene)
                {
                    Destroy(o.gameObject);
                }
            }

            StartCoroutine(CloseMenuSettings());
        }
    }

    /// <summary>
    /// The one-second wait lets "slide_map_out" play before the menu is deactivated and the
    /// "Settings" object is shown again.
    /// </summary>
    public IEnumerator CloseMenuSettings()
    {
        yield return new WaitForSeconds(1f);

        GameObject.Find("Canvas").transform.Find("MenuSettings").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.Find("Settings").gameObject.SetActive(true);

        SettingsOpen = false;
        FacebookOpen = false;
        ConnectNowOpen = false;
    }
}
