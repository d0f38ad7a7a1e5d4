using UnityEngine;
using UnityEngine.UI;

public class RewardIcon : MonoBehaviour
{
    public Sprite[] sprites;
    public Image icon;
    // Start is called before the first frame update
    void Start()
    {
        
    }


    public void SetIconSprite(int i)
    {
        icon.sprite = sprites[i];
    }

  
}
