/*
 * Flies the object from its position to exactly targetPos, dipping 4 units below its starting
 * height at t=0.2, then destroys it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SmoothMove1 : MonoBehaviour {

    public Vector3 targetPos;

    void Start () {
        StartCoroutine(StartMove());
	}

    IEnumerator StartMove()
    {
        AnimationCurve curveX = new AnimationCurve(new Keyframe(0f, transform.position.x), new Keyframe(0.5f, targetPos.x));
        AnimationCurve curveY = new AnimationCurve(new Keyframe(0f, transform.position.y), new Keyframe(0.5f, targetPos.y));
        curveY.AddKey(0.2f, transform.position.y - 4f);

        float startTime = Time.time;

        float speed = Random.Range(0.4f, 0.6f);
        float distCovered = 0;

        while (distCovered < 1)
        {
            // With speed between 0.4 and 0.6, the curve end at 0.5 is reached after 0.83 to 1.25
            // s, and the object is destroyed when distCovered reaches 1, after 1.67 to 2.5 s.
            distCovered = (Time.time - startTime) * speed;
            transform.position = new Vector3(curveX.Evaluate(distCovered), curveY.Evaluate(distCovered));
            yield return new WaitForEndOfFrame();
        }
        Destroy(gameObject);
    }

}
