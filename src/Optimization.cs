/*
 * Hides the sprite of any object whose name contains "ball(Clone)" while it overlaps this object's
 * collider, and shows it again on exit, unless unityEditor is true.
 */
using UnityEngine;

public class Optimization : MonoBehaviour
{
    public bool unityEditor;

    void OnEnable()
    {
        this.gameObject.GetComponent<BoxCollider2D>().isTrigger = true;
        // Each enable clears the flag, so hiding is active again whenever the object is shown.
        unityEditor = false;
    }
    void Awake()
    {
        // The object hides itself at load; the handlers below run only after it is reactivated.
        this.gameObject.SetActive(false);
    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        if(unityEditor == false)
        {
            OnTriggerEnter2D(coll.collider);
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (unityEditor == false)
        {
            if(other.gameObject.name.Contains("ball(Clone)") == true)
            {
                other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            }
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (unityEditor == false)
        {
            if (other.gameObject.name.Contains("ball(Clone)") == true)
            {
                other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            }
        }
    }
}
