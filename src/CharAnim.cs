/*
 * Caches this object's Animator at start; Update and Idle have empty bodies.
 */
using UnityEngine;
/// <summary>
/// /// Karakter animasyonları.
/// </summary>
public class CharAnim : MonoBehaviour {
    Animator anim;
    void Start () {
        anim = GetComponent<Animator> ();
    }
    void Update () {

    }
    public void Idle () {

    }
}
