/*
 * On a click with no object tagged UI present, either shows the unlock popup through
 * LevelUnlockManager once its date check passes, or shortly after opens one of two new-level
 * panels.
 */
using UnityEngine;

public class LevelCrossPromo : MonoBehaviour
{
    public int totalLevel;
    public Transform popup;
    // Start is called before the first frame update
    void Start()
    {
        // Replaced on each click by the count from LevelUnlockManager.
        totalLevel = 1285;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnMouseDown()
    {
        totalLevel = LevelUnlockManager.instance.GetTotalLevel();
        GameObject popObject = null;
        if (GameObject.FindWithTag("UI") != null)
        {
            popObject = GameObject.FindWithTag("UI");
        }
        if (popObject == null)
        {
            if (LevelUnlockManager.instance.isDateReached())
            {
                if (popObject == null)
                {
                    LevelUnlockManager.instance.activatePopup();
                }
            }
            else if (!LevelUnlockManager.instance.isDateReached() && popObject == null)
            {
                // The delayed call runs on a later frame, so openNewLevel checks for a UI-tagged
                // object again before opening anything.
                Invoke("openNewLevel", 0.01f);
            }
        }
    }

    private void OnPress(bool press)
    {

    }

    void openNewLevel()
    {
        GameObject popObject = null;
        if (GameObject.FindWithTag("UI") != null)
        {
            popObject = GameObject.FindWithTag("UI");
        }
        if (popObject == null)
        {
            // NewLevels2 opens while findStage is below the last index of the level array, e.g. 5
            // entries and stage 3 gives 4 > 3; at the last stage NewLevels opens.
            if (((LevelUnlockManager.instance.level.Length - 1) > LevelUnlockManager.instance.findStage()))
            {
                GameObject.Find("Canvas").transform.Find("NewLevels2").gameObject.SetActive(true);
            }
            else
            {
                GameObject.Find("Canvas").transform.Find("NewLevels").gameObject.SetActive(true);
            }
        }

    }
}
