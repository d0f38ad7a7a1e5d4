using UnityEngine;

public class LifeButtonSystem : MonoBehaviour
{
    public GameObject PlusButton;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Five lives is the cap here. The add-life button is disabled at or above it and enabled
        // again below it.
        if (InitScriptName.InitScript.Lifes >= 5)
        {
            PlusButton.gameObject.GetComponent<UnityEngine.UI.Button>().interactable = false;
        }
        else
        {
            PlusButton.gameObject.GetComponent<UnityEngine.UI.Button>().interactable = true;
        }
    }
}
