/*
 * Shows a prefab copy while the object named "Main Camera" overlaps this trigger and hides it when
 * that object leaves. The copy is created only on the first entry, parented to this object, and is
 * then just switched active or inactive on later entries.
 */
using UnityEngine;
public class AnimationSpawner : MonoBehaviour
{
    public GameObject obj;
    public float Rotation;
    public float Scale;
    private GameObject instantiatedObject; // to store the instantiated object

    private void OnTriggerEnter2D(Collider2D other)
    {

        if (other.gameObject.name == "Main Camera")
        {
            if (instantiatedObject == null)
            {
                // A Scale of 0, the float default when nothing is set, becomes 1 so the copy is
                // not shrunk to zero size.
                if (Scale == 0)
                {
                    Scale = 1;
                }
                // Instantiate the object at the specified position and rotation
                instantiatedObject = Instantiate(obj, transform.position, Quaternion.Euler(0, 0, Rotation), gameObject.transform);
                instantiatedObject.transform.localScale = new Vector3(Scale, Scale, Scale);
            }
            else
            {
                instantiatedObject.SetActive(true);
            }
        }
    }
  
    private void OnTriggerExit2D(Collider2D other)
    {
        if(other.name == "Main Camera")
        {
            instantiatedObject.SetActive(false);
        }
    }
}
