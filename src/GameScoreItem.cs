/*
 * Fills one score row's name and score text fields with the strings passed in.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameScoreItem : MonoBehaviour {
    public Text txtName;
    public Text txtScore;
    public void AssignValues(string gameName,string gameScore)
    {
        txtName.text = gameName;
        txtScore.text = gameScore;
    }
}
