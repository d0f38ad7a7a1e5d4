/*
 * Three seconds after being enabled, opens the reward popup and the reward game under Canvas with
 * the game's timer hidden, then closes this tutorial if it is still shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RewardGameTutorial : MonoBehaviour
{
    
    void OnEnable()
    {
        
       // The wait restarts on every enable, and deactivating this object stops the pending
       // coroutine.
       StartCoroutine(TutorialCloseTime());
    }
    
    IEnumerator TutorialCloseTime()
    {
       
       yield return new WaitForSeconds(3);
       
       OpenRewardGame();
       
       
       
    }
    
    public void OpenRewardGame()
    {
       
       
       // GameObject.Find only returns an active Canvas, while transform.Find also reaches inactive
       // children by name.
       GameObject.Find("Canvas").transform.Find("RewardPopup").gameObject.SetActive(true);
       GameObject.Find("Canvas").transform.Find("RewardGame").transform.Find("RewardGame").transform.Find("time").transform.Find("Timer").gameObject.SetActive(false);
       GameObject.Find("Canvas").transform.Find("RewardGame").gameObject.SetActive(true);
       
       if(GameObject.Find("Canvas").transform.Find("RewardGameTutorial").gameObject.activeSelf == true)
       {
            GameObject.Find("Canvas").transform.Find("RewardGameTutorial").gameObject.SetActive(false);
       }
    }
    
}
