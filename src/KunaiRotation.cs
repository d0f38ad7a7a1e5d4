/*
 * Spins its object every frame by the three per-axis speeds, in degrees per second, scaled by
 * frame time.
 */
using UnityEngine;

public class KunaiRotation : MonoBehaviour
{
     public float xSpeed;
     public float ySpeed;
     public float zSpeed;
 
    // Use this for initialization
    void Start ()
     {
     }
    
     void Update ()
     {
         transform.Rotate (xSpeed * Time.deltaTime, ySpeed * Time.deltaTime, zSpeed * Time.deltaTime);
     }
}
