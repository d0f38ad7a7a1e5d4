using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using InitScriptName;


public class ChestGift : MonoBehaviour {

    public static ChestGift Instance;

    public GameObject[] reward1;
    public GameObject[] reward2;
    public GameObject[] buttons;
    public GameObject[] icons;

    public int chestNoGeneric = 0;

    public static int chestnumber;

    GameObject GiftScreen;

    public bool rewardedClaim;
    public GameObject rewardedVideo;

    bool rewardedEvent = false;

    public int str;
    public int inf;
    public int fb;
    public int cb;

    void Start () {
        GiftScreen = GameObject.Find("Canvas").transform.Find("ChestGift").gameObject;
    }



    void OnEnable()
    {
        Instance = this;
        rewardedClaim = false;
        if (AMR.AMRSDK.isRewardedVideoReady())
        {
            rewardedVideo.SetActive(true);
        }
        else if (rewardedVideo.activeSelf)
        {
            rewardedVideo.SetActive(false);
        }
    }



    void Update()
    {

    }


    public void OpenChestGift(int chest, int openreward1, int openreward2, int openbuttons, int openicons)
    {


        for (int i = 0; i < 5; i++)
        {

            reward1[i].gameObject.SetActive(false);
            reward2[i].gameObject.SetActive(false);


        }


        chestnumber = chest;

        if (gameObject.name == "Claimscreen")
        {
            str = inf = cb = fb = 0;

            if (openreward1 == 0)
            {
                str = 1;

            }
            else if (openreward1 == 1)
            {
                inf = 1;

            }
            else if (openreward1 == 2)
            {
                cb = 1;

            }
            else if (openreward1 == 3)
            {
                fb = 1;

            }

            if (openreward2 == 0)
            {
                str = 1;

            }
            else if (openreward2 == 1)
            {
                inf = 1;

            }
            else if (openreward2 == 2)
            {
                cb = 1;

            }
            else if (openreward2 == 3)
            {
                fb = 1;

            }

            StartCoroutine(InOutManager.instance.ChestOpen(str, inf, fb, cb));

        }
        else
        {
            reward1[openreward1].gameObject.SetActive(true);
            reward2[openreward2].gameObject.SetActive(true);
        }


    }

    public void Claim()
    {

        SoundBase.Instance.gameObject.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);

        if (str > 0)
        {
            FireEvents.Instance.AnalyticsEarnGems("Source_Chest", PlayerPrefs.GetInt("OpenLevel"), str);
        }

        switch (chestnumber)
        {
            case 1:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(6);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(6);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;
                }

                InOutManager.instance.startAnimation(0, 101, 0, 0);

                break;
            case 2:

                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 1);

                InOutManager.instance.startAnimation(0, 0, 0, 1);

                break;
            case 3:
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 1);

                InOutManager.instance.startAnimation(0, 0, 1, 0);

                break;
            case 4:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 0, 2);

                break;
            case 5:
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 0, 1, 0);

                break;
            case 6:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 0, 0, 1);

                break;
            case 7:
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 2, 0);

                break;
            case 8:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(2);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(2);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;
                }

                InOutManager.instance.startAnimation(0, 99, 0, 0);

                break;
            case 9:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 1);

                InOutManager.instance.startAnimation(0, 0, 0, 1);

                break;
            case 10:
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 0, 1, 0);

                break;
            case 11:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 0, 2);

                break;
            case 12:
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 0, 1, 0);

                break;
            case 13:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(2);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(2);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;
                }

                InOutManager.instance.startAnimation(0, 99, 0, 0);

                break;
            case 14:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 0, 2);

                break;
            case 15:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(1);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(1);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;
                }

                InOutManager.instance.startAnimation(0, 98, 0, 0);

                break;
            case 16:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 1);
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 0, 1, 1);

                break;
            case 17:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(1);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(1);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;
                }

                InOutManager.instance.startAnimation(0, 98, 0, 0);

                break;
            case 18:
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 2, 0);

                break;
            case 19:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 0, 2);

                break;
            case 20:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(2);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(2);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;
                }

                InOutManager.instance.startAnimation(0, 99, 0, 0);

                break;
            case 21:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 0, 1, 2);

                break;
            case 22:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(1);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(1);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;
                }

                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 98, 0, 1);

                break;
            case 23:
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 2, 0);

                break;
            case 24:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(3);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(3);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;
                }

                InOutManager.instance.startAnimation(0, 105, 0, 0);

                break;
            case 25:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 0, 2);

                break;
            case 26:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 1);
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 2, 1);

                break;
            case 27:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(2);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(2);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;
                }

                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 99, 0, 2);

                break;
            case 28:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 1);
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 2, 1);

                break;
            case 29:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 0, 2);

                break;
            case 30:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(1);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(1);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;
                }

                InOutManager.instance.startAnimation(0, 98, 0, 0);

                break;
            case 31:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 0, 2);

                break;
            case 32:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 3);
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 0, 1, 3);

                break;
            case 33:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(2);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(2);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;
                }

                InOutManager.instance.startAnimation(0, 99, 0, 0);

                break;
            case 34:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 1);
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 2, 1);

                break;
            case 35:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 0, 0, 1);

                break;
            case 36:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 0, 1, 2);

                break;
            case 37:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 1);
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 3);
                InOutManager.instance.startAnimation(0, 0, 3, 1);

                break;
            case 38:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(2);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(2);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;
                }

                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 99, 0, 2);

                break;
            case 39:
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 2, 0);

                break;
            case 40:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(1);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(1);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;
                }

                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 98, 1, 0);

                break;
            case 41:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 0, 1, 2);

                break;
            case 42:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(1);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(1);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;
                }

                InOutManager.instance.startAnimation(0, 98, 0, 0);

                break;
            case 43:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 0, 0, 1);

                break;
            case 44:
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 2, 0);

                break;
            case 45:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(1);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(1);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;
                }

                InOutManager.instance.startAnimation(0, 98, 0, 0);

                break;
            case 46:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 0, 1, 2);

                break;
            case 47:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 3);
                InOutManager.instance.startAnimation(0, 0, 0, 3);

                break;
            case 48:
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 3);
                InOutManager.instance.startAnimation(0, 0, 3, 0);

                break;
            case 49:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 1, 2);
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 1);

                break;
            case 50:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(1);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(1);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;
                }

                InOutManager.instance.startAnimation(0, 98, 0, 0);

                break;
            case 51:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 0, 0, 1);

                break;
            case 52:
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 2, 0);

                break;
            case 53:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 1);
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 3);
                InOutManager.instance.startAnimation(0, 0, 3, 1);

                break;
            case 54:

                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(2);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(2);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;
                }

                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 99, 0, 2);

                break;
            case 55:
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 2, 0);

                break;
            case 56:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(1);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(1);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;
                }

                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 98, 1, 0);

                break;
            case 57:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 0, 1, 2);

                break;
            case 58:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(1);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(1);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;
                }

                InOutManager.instance.startAnimation(0, 98, 0, 0);

                break;
            case 59:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 0, 0, 1);

                break;
            case 60:
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 2, 0);

                break;
            case 61:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(1);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(1);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;
                }

                InOutManager.instance.startAnimation(0, 98, 0, 0);

                break;
            case 62:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 0, 1, 2);

                break;
            case 63:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 3);
                InOutManager.instance.startAnimation(0, 0, 0, 3);

                break;
            case 64:
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 3);
                InOutManager.instance.startAnimation(0, 0, 3, 0);

                break;
            case 65:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 1, 2);
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 1);

                break;
            case 66:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(1);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(1);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;

                }


                InOutManager.instance.startAnimation(0, 98, 0, 0);

                break;
            case 67:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 0, 0, 1);

                break;
            case 68:
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 2, 0);

                break;
            case 69:
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 2, 0);

                break;
            case 70:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(1);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(1);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;

                }


                InOutManager.instance.startAnimation(0, 98, 0, 0);

                break;
            case 71:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 0, 1, 2);
                break;
            case 72:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 3);
                InOutManager.instance.startAnimation(0, 0, 0, 3);

                break;
            case 73:
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 3);
                InOutManager.instance.startAnimation(0, 0, 3, 0);

                break;
            case 74:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 1, 2);
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 1);

                break;
            case 75:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(1);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(1);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;
                }

                InOutManager.instance.startAnimation(0, 98, 0, 0);

                break;
            case 76:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 0, 0, 1);

                break;
            case 77:
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 2, 0);

                break;
            case 78:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 1);
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 3);
                InOutManager.instance.startAnimation(0, 0, 3, 1);

                break;
            case 79:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(2);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(2);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;
                }

                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 99, 0, 2);

                break;
            case 80:
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 2, 0);

                break;
            case 81:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(1);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(1);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;
                }

                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 98, 1, 0);

                break;
            case 82:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 0, 1, 2);

                break;
            case 83:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(1);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(1);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;
                }

                InOutManager.instance.startAnimation(0, 98, 0, 0);

                break;
            case 84:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 0, 0, 1);

                break;
            case 85:
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 2, 0);

                break;
            case 86:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(1);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(1);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;
                }

                InOutManager.instance.startAnimation(0, 98, 0, 0);

                break;
            case 87:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 0, 1, 2);

                break;
            case 88:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 3);
                InOutManager.instance.startAnimation(0, 0, 0, 3);

                break;
            case 89:
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 3);
                InOutManager.instance.startAnimation(0, 0, 3, 0);

                break;
            case 90:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);
                InOutManager.instance.startAnimation(0, 0, 1, 2);
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 1);

                break;
            case 91:
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(1);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(1);
#if UNITY_ANDROID
                        NotificationManager.Cancel(4);
#endif
                        break;
                }

                InOutManager.instance.startAnimation(0, 98, 0, 0);

                break;
            case 92:
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 1);
                InOutManager.instance.startAnimation(0, 0, 0, 1);

                break;
        }

        InitScript.Instance.ColorBallBoost = PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString());
        InitScript.Instance.FireBallBoost = PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString());

        PlayerPrefs.SetInt("ChestGift", chestnumber);


        if (!rewardedClaim)
        {
            GameObject _caixapressionada = null;
            if (GameObject.FindWithTag("Chest") != null)
            {
                _caixapressionada = GameObject.FindWithTag("Chest");
            }



            GameObject.Find("LevelsMap").transform.Find("Levels").transform.Find(MapScreen.levelGo).GetComponent<BoxCollider2D>().enabled = true;

            if (_caixapressionada != null)
            {
                _caixapressionada.gameObject.SetActive(false);
            }
            Invoke("OpenMenuPlay", 1f);

            rewardedEvent = false;
            gameObject.SetActive(false);
        }


    }

    public void OpenMenuPlay()
    {
        if (GameObject.Find("Canvas").transform.Find("MenuPlay").gameObject.activeSelf == false)
        {
            GameObject.Find("Canvas").transform.Find("MenuPlay").gameObject.SetActive(true);
        }
    }

    public void Continue()
    {
        SoundBase.Instance.gameObject.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        gameObject.SetActive(false);
    }

    public void QuitButton()
    {
        SoundBase.Instance.gameObject.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click01);
        gameObject.SetActive(false);
    }

    void OnDisable()
    {
        GiftScreen.GetComponent<ChestGift>().reward1[0].GetComponent<RectTransform>().localPosition = new Vector3(0.0f, -95.0f, 0.0f);
        GiftScreen.GetComponent<ChestGift>().reward1[1].GetComponent<RectTransform>().localPosition = new Vector3(0.0f, -95.0f, 0.0f);
        GiftScreen.GetComponent<ChestGift>().reward1[2].GetComponent<RectTransform>().localPosition = new Vector3(0.0f, -95.0f, 0.0f);
        GiftScreen.GetComponent<ChestGift>().reward1[3].GetComponent<RectTransform>().localPosition = new Vector3(0.0f, -95.0f, 0.0f);
    }

    public void RewardedShow()
    {
        if (AMR.AMRSDK.isRewardedVideoReady())
        {
            PlayerPrefs.SetInt("RewardedVideoAwards", 7);
            rewardedVideo.SetActive(false);
            AMR.AMRSDK.showRewardedVideo();
        }
    }

    public void ChestEvents()
    {
        if (str > 0)
        {
            FireEvents.Instance.AnalyticsEarnGems("Source_LevelBox", PlayerPrefs.GetInt("OpenLevel"), str);
        }

    }

    public IEnumerator DoubleClaim()
    {
        rewardedEvent = true;
        gameObject.GetComponent<Animator>().enabled = false;
        gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.0f, 0.0f, 0.0f);
        gameObject.transform.GetChild(3).gameObject.SetActive(false);
        rewardedClaim = true;
        Claim();
        yield return new WaitForSeconds(2.0f);
        rewardedClaim = false;
        Claim();
    }
}
