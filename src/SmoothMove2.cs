/*
 * Places the object 0.7 units to the right of and above the Change child of Main Camera, waits for
 * its Animation clip's length, then destroys its parent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SmoothMove2 : MonoBehaviour {

    public Vector3 targetPos;
    public Transform Change;

    public static SmoothMove2 Instance;

    public float OffsetX, OffsetY;

    public float AnimationTime;

    void Start () {

        AnimationTime = GetComponent<Animation>().clip.length;
        OffsetX = 0.7f;
        OffsetY = 0.7f;

        Change = UnityEngine.GameObject.Find("Main Camera").transform.Find("Change").transform;

        StartCoroutine(StartMove());

	}

    IEnumerator StartMove()
    {
        // The position is set only once, so the object does not follow the Change transform
        // afterwards.
        transform.position = new Vector2(Change.position.x + OffsetX, Change.position.y + OffsetY);
        yield return new WaitForSeconds(AnimationTime);
        Destroy(transform.parent.gameObject);
    }
    
}
