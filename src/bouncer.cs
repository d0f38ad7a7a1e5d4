/*
 * Slides its object to a target position over duration seconds by linear interpolation and holds
 * Grid.waitForAnim true while the slide runs. Each new call stops the running slide and starts
 * again from wherever the object is.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Moves a ball smoothly into a slot: the next-ball slot or the catapult.
/// </summary>
public class bouncer : MonoBehaviour
{
    public float duration = 0.2f;
    bool moving;

    public void bounceTo(Vector3 position)
    {
        StopAllCoroutines();
        StartCoroutine(Move(position));
    }

    public void bounceToCatapult(Vector3 position)
    {
        bounceTo(position);
    }

    IEnumerator Move(Vector3 target)
    {
        Grid.waitForAnim = moving = true;
        Vector3 start = transform.position;
        float startTime = Time.time;
        while (Time.time - startTime < duration)
        {
            transform.position = Vector3.Lerp(start, target, (Time.time - startTime) / duration);
            yield return null;
        }
        transform.position = target;
        Grid.waitForAnim = moving = false;
    }

    void OnDisable()
    {
        // Clears the shared flag if the object is disabled mid-slide, where the loop may never
        // reach the line that resets it.
        if (moving) Grid.waitForAnim = moving = false;
    }
}
