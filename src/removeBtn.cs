using UnityEngine;
using UnityEngine.UI;

public class removeBtn : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        PlayerPrefs.GetInt("remove_ads");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
