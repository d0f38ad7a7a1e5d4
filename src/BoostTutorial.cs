/*
 * Shows at most one booster tutorial panel each time this object is enabled, using the
 * "BoostTutorial" preference as a stage counter. Stage 0 shows the aim panel and moves to 1, stage
 * 2 shows the extra-switch panel and moves to 3, and any other value shows neither. Every enable
 * also starts a six-second timer that calls TutorialClose, which can be called directly too.
 * TutorialClose finds the matching booster under Canvas/MenuPlay/Image/Boosters, marks it checked
 * and selected, sets its BoostVariables flag, hides this object and enables the Next button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class BoostTutorial : MonoBehaviour
{
    public GameObject AimTuto, ExtraSwitchTuto;
    public string openTutorialName;
    private void OnEnable()
    {
        // GetInt returns 0 for a missing key, so the first enable on a fresh install shows the aim
        // panel.
        if (PlayerPrefs.GetInt("BoostTutorial") == 0)
        {
            AimTuto.SetActive(true);
            PlayerPrefs.SetInt("BoostTutorial", 1);
        }
        else if (PlayerPrefs.GetInt("BoostTutorial") == 2)
        {
            ExtraSwitchTuto.SetActive(true);
            PlayerPrefs.SetInt("BoostTutorial", 3);
        }
        StartCoroutine(TutorialCloseTime());
    }
    public void TutorialClose()
    {
        // If neither panel is active, the extra-switch panel's name is used and its branch runs.
        if(AimTuto.activeSelf)
        {
            openTutorialName = AimTuto.name;
        }
        else
        {
            openTutorialName = ExtraSwitchTuto.name;
        }
        // The cases compare object names, so the panels must be named "AimBoost" and
        // "ExtraSwitchBoost"; any other name skips both branches and only Next is enabled.
        switch (openTutorialName)
        {
            case "AimBoost":
                GameObject.Find("Canvas").transform.Find("MenuPlay").transform.Find("Image").transform.Find("Boosters").transform.Find("AimBoost").GetComponent<BoostIcon>().checkaim.SetActive(true);
                GameObject.Find("Canvas").transform.Find("MenuPlay").transform.Find("Image").transform.Find("Boosters").transform.Find("AimBoost").GetComponent<BoostIcon>().selectedAim.SetActive(true);
                BoostVariables.AimBoost = true;
                // This branch turns the aim booster's button off, while the extra-switch branch
                // turns it back on.
                GameObject.Find("Canvas").transform.Find("MenuPlay").transform.Find("Image").transform.Find("Boosters").transform.Find("AimBoost").GetComponent<UnityEngine.UI.Button>().enabled = false;
                GameObject.Find("Canvas").transform.Find("MenuPlay").transform.Find("Image").transform.Find("Boosters").transform.Find("AimBoost").gameObject.SetActive(true);
                this.gameObject.SetActive(false);
                break;
            case "ExtraSwitchBoost":
                GameObject.Find("Canvas").transform.Find("MenuPlay").transform.Find("Image").transform.Find("Boosters").transform.Find("ExtraSwitchBallsBoost").GetComponent<BoostIcon>().checkswitch.SetActive(true);
                GameObject.Find("Canvas").transform.Find("MenuPlay").transform.Find("Image").transform.Find("Boosters").transform.Find("ExtraSwitchBallsBoost").GetComponent<BoostIcon>().selectedSwap.SetActive(true);
                BoostVariables.ExtraSwitchBallsBoost = true;
                GameObject.Find("Canvas").transform.Find("MenuPlay").transform.Find("Image").transform.Find("Boosters").transform.Find("AimBoost").GetComponent<UnityEngine.UI.Button>().enabled = true;
                GameObject.Find("Canvas").transform.Find("MenuPlay").transform.Find("Image").transform.Find("Boosters").transform.Find("ExtraSwitchBallsBoost").GetComponent<UnityEngine.UI.Button>().enabled = true;
                GameObject.Find("Canvas").transform.Find("MenuPlay").transform.Find("Image").transform.Find("Boosters").transform.Find("ExtraSwitchBallsBoost").gameObject.SetActive(true);
                this.gameObject.SetActive(false);
                break;
        }
        GameObject.Find("Canvas").transform.Find("MenuPlay").transform.Find("Image").transform.Find("Next").GetComponent<UnityEngine.UI.Button>().enabled = true;
    }
    IEnumerator TutorialCloseTime()
    {
        // TutorialClose deactivates this object, which stops its coroutines, so closing early
        // cancels this timer.
        yield return new WaitForSeconds(6);
        // Both branches call TutorialClose, so the close runs after six seconds whichever panel is
        // active.
        if (AimTuto.activeSelf)
        {
            TutorialClose();
        }
        else
        {
            TutorialClose();
        }
        if(GameObject.Find("Canvas").transform.Find("MenuPlay").transform.Find("Image").transform.Find("Next").gameObject.activeSelf)
        {
            GameObject.Find("Canvas").transform.Find("MenuPlay").transform.Find("Image").transform.Find("Next").GetComponent<UnityEngine.UI.Button>().enabled = true;
        }
    }
}
