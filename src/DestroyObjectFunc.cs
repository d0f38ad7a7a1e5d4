/*
 * Destroys the object two levels above this one, with all its children.
 */
using UnityEngine;

public class DestroyObjectFunc : MonoBehaviour {

    public void DestroyObject()
    {
        Destroy(gameObject.transform.parent.parent.gameObject);
    }
}
