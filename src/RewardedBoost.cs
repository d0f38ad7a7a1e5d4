/*
 * Puts a bomb on a randomly chosen ball among this object's children. randomInterval resets the
 * scan fields and calls findBalls, which walks the children one index per recursive call, notes
 * the first ball below y 4 and stops at the last child. setBomb then draws an index in that range
 * and draws again while the ball has a protected tag or, in GiantBall mode, lies near a giant
 * ball. An accepted ball is tagged Bomb, and FlyToBomb flies a tutorial image to it before
 * attaching the bomb prefab.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RewardedBoost : MonoBehaviour
{
    public static RewardedBoost instance;
    /// <summary>
    /// Index of the next child findBalls examines; once the scan ends it is one past the last child
    /// and serves as setBomb's exclusive upper bound.
    /// </summary>
    int counter;
    public Transform firstball, lastball;
    int firstballnumber;
    public List<GameObject> giantBall;

    // Use this for initialization
    void Start()
    {
        instance = this;

    }

    /// <summary>
    /// Recurses once per child until lastball is set. Example: with ten children and the first one
    /// below y 4 at index 3, the scan ends with firstballnumber 3, lastball at index 9 and counter
    /// 10. If no child is below y 4, firstballnumber stays 0.
    /// </summary>
    public void findBalls()
    {
        if (gameObject.transform.GetChild(counter) != null)
        {
            if (gameObject.transform.GetChild(counter).gameObject.transform.position.y < 4 && firstball == null)
            {

                firstball = gameObject.transform.GetChild(counter);

                firstballnumber = counter;
            }

            // Asking for the next child throws past the end, which marks the current child as the
            // last; the fetched object itself is not used.
            try
            {
                GameObject lastchild = gameObject.transform.GetChild(counter + 1).gameObject;
            }
            catch (UnityException)
            {
                lastball = gameObject.transform.GetChild(counter);
            }
        }
        counter += 1;


        if (lastball == null)
        {
            findBalls();
        }
        else
        {
            setBomb();
        }
    }

    void setBomb()
    {


        // The integer overload excludes the maximum, so the draw lies between firstballnumber and
        // counter minus one.
        var randomBomb = Random.Range(firstballnumber, counter);

        GameObject bombBall = gameObject.transform.GetChild(randomBomb).gameObject;


        if (LevelData.mode == ModeGame.GiantBall)
        {
            if (giantBall != null)
            {
                giantBall.Clear();
            }

            // The giant ball list is rebuilt on each draw and stops growing once it holds
            // TotalTargets entries.
            for (var i = 0; i < gameObject.transform.childCount; i++)
            {
                if (gameObject.transform.GetChild(i).gameObject.tag.Contains("GiantBall") && giantBall.Count != mainscript.Instance.TotalTargets)
                {
                    giantBall.Add(gameObject.transform.GetChild(i).gameObject);
                }

            }
            foreach (var item in giantBall)
            {
                for (var i = 0; i < giantBall.Count; i++)
                {
                    int layerMask = 1 << LayerMask.NameToLayer("Ball");

                    var nearbyBalls = Physics2D.OverlapCircleAll(giantBall[i].transform.position, 0.5f, layerMask);
                    for (var j = 0; j < nearbyBalls.Length; j++)
                    {
                        if (bombBall.name == nearbyBalls[j].name)
                        {
                            setBomb();

                            return;
                        }
                    }
                }



            }


        }

        // Only a ball without one of these protected tags takes the bomb; counter and
        // firstballnumber are then reset for the next scan.
        if (bombBall.tag != "centerball" && bombBall.tag != "animal" && bombBall.tag != "Cage" && bombBall.tag != "Egg" && bombBall.tag != "GiantBall" && bombBall.tag != "animalMed" && bombBall.tag != "animalLarge")
        {
            bombBall.tag = "Bomb";
            StartCoroutine(FlyToBomb(bombBall));
            counter = 0;
            firstballnumber = 0;
        }
        else
        {
            // Drawn again only while a ball of the range can take the bomb.
            for (var i = firstballnumber; i < counter; i++)
            {
                string other = gameObject.transform.GetChild(i).gameObject.tag;
                if (other != "centerball" && other != "animal" && other != "Cage" && other != "Egg" && other != "GiantBall" && other != "animalMed" && other != "animalLarge")
                {
                    setBomb();
                    return;
                }
            }
        }

    }

    IEnumerator FlyToBomb(GameObject targetBall)
    {

        GameObject BombBoostTuto = Instantiate(Resources.Load("Prefabs/BombBoostTutorial")) as GameObject;
        BombBoostTuto.transform.parent = GameObject.Find("Canvas").transform;
        BombBoostTuto.transform.localScale = new Vector3(1f, 1f, 1f);

        yield return new WaitForSeconds(1f);

        BombBoostTuto.GetComponentInChildren<Animator>().enabled = false;
        BombBoostTuto.transform.Find("Image").gameObject.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
        Vector3 TargetBall = targetBall.transform.position;
        AnimationCurve curveX = new AnimationCurve(new Keyframe(0, BombBoostTuto.transform.position.x),
                                                       new Keyframe(0.5f, TargetBall.x));
        AnimationCurve curveY = new AnimationCurve(new Keyframe(0, BombBoostTuto.transform.position.y),
                                                   new Keyframe(0.5f, TargetBall.y));

        var startTime = Time.time;
        var distCovered = 0f;
        // The curves reach the ball at 0.5 seconds, while the loop keeps running until 0.6 seconds
        // have passed.
        while (distCovered < 0.6f)
        {
            distCovered = (Time.time - startTime);
            BombBoostTuto.transform.position = new Vector3(curveX.Evaluate(distCovered), curveY.Evaluate(distCovered), 0);
            yield return new WaitForEndOfFrame();
        }

        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        GameObject Bomb = Instantiate(Resources.Load("Prefabs/Bomb")) as GameObject;
        Bomb.transform.SetParent(targetBall.transform);
        Bomb.transform.localPosition = new Vector3(0, 0, 0);
        targetBall.GetComponent<SpriteRenderer>().sprite = null;
        Destroy(BombBoostTuto);
    }

    /// <summary>
    /// findBalls sets firstball only while it is null and recurses until lastball is set, so both
    /// are cleared before the scan starts.
    /// </summary>
    public void randomInterval()
    {
        GameObject.Find("Canvas").transform.Find("PreTutorial").gameObject.SetActive(false);
        firstball = null;
        lastball = null;
        counter = 0;
        firstballnumber = 0;
        findBalls();
    }

    /// <summary>
    /// Does nothing when no video is ready; otherwise it hides the reward button, starts the video
    /// and stores an award count of 3.
    /// </summary>
    public void RewardedShow()
    {
        if (AMR.AMRSDK.isRewardedVideoReady())
        {
            GameObject.Find("Canvas").transform.Find("PreTutorial").transform.Find("Dynamite").transform.Find("RewardVideo").gameObject.SetActive(false);
            AMR.AMRSDK.showRewardedVideo();
            PlayerPrefs.SetInt("RewardedVideoAwards", 3);
            PreTutorial.rewardButton = true;
        }

    }

}
