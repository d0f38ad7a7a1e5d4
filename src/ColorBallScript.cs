using UnityEngine;

/// <summary>
/// A ball's kind: the colour or special it is, shown by its tag and sprite.
/// </summary>
public class ColorBallScript : MonoBehaviour
{
    public BallColor mainColor;

    public void SetColor(BallColor color)
    {
        mainColor = color;
        gameObject.tag = color.ToString();
        GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("balls/" + color);
    }
}
