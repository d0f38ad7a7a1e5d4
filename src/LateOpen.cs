/*
 * Hides three MenuSettings entries once at start, and on each enable shows a platform cross button
 * after a 1.2 second delay. OnEnable hides both variants first, so every enable starts hidden.
 * OpenCross then shows one variant and the shared Cross object, which OnDisable hides again.
 */
using UnityEngine;

public class LateOpen : MonoBehaviour
{
    public GameObject Cross; 
    public GameObject androidCross;
    public GameObject iosCross;

    void Start() {
        GameObject.Find("Canvas").transform.Find("MenuSettings").transform.Find("Image").transform.Find("Support").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.Find("MenuSettings").transform.Find("Version").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.Find("MenuSettings").transform.Find("PlayfabId").gameObject.SetActive(false);
    }

    void OnEnable()
    {
        CloseCross();
        Invoke("OpenCross", 1.2f);
    }
    void OnDisable()
    {
        Cross.gameObject.SetActive(false);
    }

    void OpenCross()
    {
        // A false flag on AdmostStart.Instance selects androidCross and a true one iosCross; the
        // other variant stays as CloseCross left it.
        if (!AdmostStart.Instance.amazon)
        {
            if (!androidCross.activeSelf)
            {
                androidCross.SetActive(true);
            }
        }
        else
        {
            if (!iosCross.activeSelf)
            {
                iosCross.SetActive(true);
            }
        }
        Cross.gameObject.SetActive(true);
    }

    void CloseCross()
    {
        if (androidCross.gameObject.activeSelf)
        {
            androidCross.gameObject.SetActive(false);
        }
        if (iosCross.gameObject.activeSelf)
        {
            iosCross.gameObject.SetActive(false);
        }
    }
}
