/*
 * Moves a spawned object in an arc to just beside targetPos and then destroys it, adding to
 * TargetCounter1 as the move starts; outside Playing it is counted but stays in place.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SmoothMove : MonoBehaviour {

    public Vector3 targetPos;
    // Use this for initialization
    void Start () {

        // Reparents this object's parent, not the object itself.
        transform.parent.SetParent( UnityEngine.GameObject.Find("-Meshes").transform);

        if(GamePlay.Instance.GameStatus == GameState.Playing)
        {
            StartCoroutine(StartMove());
        }
        else
        {
            mainscript.Instance.TargetCounter1++;
        }
        
	}

    IEnumerator StartMove()
    {
        mainscript.Instance.TargetCounter1++;

        AnimationCurve curveX = new AnimationCurve(new Keyframe(0f, transform.position.x), new Keyframe(0.5f, targetPos.x + 0.35f));
        AnimationCurve curveY = new AnimationCurve(new Keyframe(0f, transform.position.y), new Keyframe(0.5f, targetPos.y + 0.3f));
        // This extra key dips y 4 units below the start at t=0.2.
        curveY.AddKey(0.2f, transform.position.y - 4f);

        float startTime = Time.time;

        float speed = Random.Range(0.4f, 0.6f);
        float distCovered = 0;

        while (distCovered < 1)
        {
            // The curves end at 0.5, where Evaluate holds the last key; the object rests there
            // until distCovered reaches 1, for example at 2 s with speed 0.5.
            distCovered = (Time.time - startTime) * speed;
            transform.position = new Vector3(curveX.Evaluate(distCovered), curveY.Evaluate(distCovered));
            yield return new WaitForEndOfFrame();
        }
        Destroy(gameObject);
    }

}
