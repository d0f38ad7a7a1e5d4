/*
 * On enable, gathers the gem count and two saved indices and logs them to Facebook as a
 * Total_Stars app event.
 */
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;

public class RewardEvent : MonoBehaviour
{
    
    void OnEnable()
    {
        
        // Integer division pairs RG_number values: 1 and 2 give 1, while 3 and 4 give 2.
        int game_index = (PlayerPrefs.GetInt("RG_number") + 1) / 2;
        int gems = InitScriptName.InitScript.Gems;
        // The saved value is shifted by one, so a stored 0 is logged as level 1.
        int level_index = PlayerPrefs.GetInt("lastOpenedLevel_rewarded") + 1;

        LogTotal_StarsEvent(gems, game_index, level_index, gems); 

    }
    
    // Update is called once per frame
    void Update()
    {
        
    }
    
    public void LogTotal_StarsEvent(int gems, int game_index, int level_index, double valToSum)
    {
        Dictionary<string, object> eventParams  = new Dictionary<string, object>();
        eventParams["gems"] = gems;
        eventParams["game_index"] = game_index;
        eventParams["level_index"] = level_index;
        
       
        // The gem count is sent both as the summed value, cast to float, and as a parameter.
        FB.LogAppEvent("Total_Stars", (float)valToSum, eventParams);
        
    }
    
}
