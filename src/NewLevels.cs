/*
 * Shows the player's star total against the maximum each time the panel is enabled. Start hides
 * the social media and cross-promotion children of Canvas/NewLevels2.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

using UnityEngine.SceneManagement;

public class NewLevels : MonoBehaviour
{
    /// <summary>
    /// Shared by all instances, since the field is static.
    /// </summary>
    static IMapProgressManager _mapProgressManager = new PlayerPrefsMapProgressManager();
    public Text TotalStarCount,CompleteLevels;
    public Transform TotalStarObj;
    public Transform star;
    public int StarCount;

    void Start()
    {
        GameObject.Find("Canvas").transform.Find("NewLevels2")
          .transform.Find("SocialMediaBack").gameObject.SetActive(false);

        GameObject.Find("Canvas").transform.Find("NewLevels2")
            .transform.Find("CrossPromoNewLevels").gameObject.SetActive(false);

        GameObject.Find("Canvas").transform.Find("NewLevels2")
            .transform.Find("Cross2").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.Find("NewLevels2")
            .transform.Find("Image").transform.Find("SocialMedia")
            .transform.Find("Facebook").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.Find("NewLevels2")
            .transform.Find("Image").transform.Find("SocialMedia")
            .transform.Find("Instagram").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.Find("NewLevels2")
            .transform.Find("Image").transform.Find("SocialMedia")
            .transform.Find("Twitter").gameObject.SetActive(false);
    }

    void Update()
    {
       

    }

    void OnEnable()
    {

        // Level numbers run from 1 to GetTotalLevel() minus 1, with three stars each. For example,
        // a total of 5 counts levels 1 to 4, so the maximum is 12.
        var levelCounting = (LevelUnlockManager.instance.GetTotalLevel() - 1) * 3;
   
        for (var i = 1; i < LevelUnlockManager.instance.GetTotalLevel(); i++)
        {
          
            // This adds to the current StarCount, so the total is right only if StarCount is zero
            // when the panel is enabled.
            StarCount += _mapProgressManager.LoadLevelStarsCount(i);
            
           
            
        }

        TotalStarCount.text = StarCount + "/" + levelCounting;

    }

    /// <summary>
    /// Clearing the count here stops the next OnEnable from adding a second copy of the same
    /// levels.
    /// </summary>
    void OnDisable()
    {
        StarCount = 0;
    }


      
}
