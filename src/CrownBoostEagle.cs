using UnityEngine;

/// <summary>
/// The crown's eagle: it carries off a random coloured ball with the group of its colour.
/// </summary>
public class CrownBoostEagle : MonoBehaviour
{
    public void randomInterval()
    {
        GameObject ball = creatorBall.Instance.RandomColouredBall();
        if (ball != null)
            mainscript.Instance.Pop(mainscript.Instance.Group(ball));
    }
}
