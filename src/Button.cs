/*
 * Reacts to mouse clicks on this object in two steps. If the saved OpenLevel is 4 and the tutorial
 * panel is showing, it hides the panel and hand hint and switches to Playing. Then, for the object
 * named Change, it swaps the boost, but only while playing, with no newBall and with a non-Ball
 * object in the catapult grid. It hides the Change button and shows it again after 0.7 seconds
 * through changing.
 */
using UnityEngine;
/// <summary>
/// /// BUTON KONTROLÜ
/// </summary>
public class Button : MonoBehaviour {
    void Start () {

    }
    void OnMouseDown () {
        // The catapult grid's Busy object can be null, so it is checked before its tag is read.
        GameObject ball = mainscript.Instance.boxCatapult.GetComponent<Grid> ().Busy;

        /// <summary>
        /// Hareket animasyonunun oynanma kontrolü yapılıyor.
        /// </summary>
        if (PlayerPrefs.GetInt ("OpenLevel") == 4)
            if (GamePlay.Instance.GameStatus == GameState.GameTutorial)
                if (GameObject.Find ("Canvas").transform.Find ("GameTutorial").gameObject.activeSelf) {
                    GameObject.Find ("Canvas").transform.Find ("GameTutorial").gameObject.SetActive (false);
                    GameObject.Find ("CanvasMoves").transform.Find ("Hand").gameObject.SetActive (false);
                    // Because the status becomes Playing here, the same click can go on to pass
                    // the Change checks below.
                    GamePlay.Instance.GameStatus = GameState.Playing;
                }

        /// <summary>
        /// BOOST Değiştirme KOntrolleri yapılıyor.
        /// </summary>
        if (this.name == "Change")
            if (GamePlay.Instance.GameStatus == GameState.Playing)
                if (mainscript.Instance.newBall == null)
                    if (ball)
                        if (ball.gameObject.tag != "Ball") {
                            mainscript.Instance.ChangeBoost ();
                            GameObject.Find ("Main Camera").transform.Find ("Change").gameObject.SetActive (false);
                            // Invoke finds changing by its name string, so renaming that method
                            // breaks the call; until it runs, the hidden button cannot be clicked
                            // again.
                            Invoke ("changing", 0.7f);
                        }
    }

    void OnPress (bool press) {
    }
    void changing () {
        GameObject.Find ("Main Camera").transform.Find ("Change").gameObject.SetActive (true);
    }
}
