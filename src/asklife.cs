/*
 * Holds asklife_btn and login_btn references; Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using Firebase;
using Firebase.Analytics;
public class asklife : MonoBehaviour
{
    public GameObject asklife_btn, login_btn;

    void Start()
    {
     
    }

    void Update()
    {
      
    }
}
