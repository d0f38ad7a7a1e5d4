/*
 * Labels the Text "Game N", where N = (RG_number + 1) / 2 in integer division, so 3 and 4 both
 * show Game 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class rewardname : MonoBehaviour
{
    private Text text;

    void Start()
    {
        text = GetComponent<Text> ();
        text.enabled = true;
        text.text = "Game "+ ((PlayerPrefs.GetInt("RG_number")+1) / 2).ToString();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
