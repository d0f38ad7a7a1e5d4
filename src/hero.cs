using System;
using UnityEngine;

public class hero : MonoBehaviour
{
    public GameObject[] cats;
    // Start is called before the first frame update
    void Start()
    {
        var rndcat = UnityEngine.Random.Range(0, 9);

        cats[rndcat].gameObject.SetActive(true);
    }



}
