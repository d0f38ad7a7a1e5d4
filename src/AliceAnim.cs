/*
 * Plays the "Alice_idle" clip on this object's Animation component when Idle is called.
 */
using UnityEngine;

public class AliceAnim : MonoBehaviour
{
    void Start()
    {

    }
    public void Idle()
    {
        GetComponent<Animation>().Play("Alice_idle");
    }
}
