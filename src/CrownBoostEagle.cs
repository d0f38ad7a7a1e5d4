using UnityEngine;

/// <summary>
/// The crown's eagle: it carries off a random colored ball with the group of its color.
/// </summary>
public class CrownBoostEagle : MonoBehaviour
{
    public void randomInterval()
    {
        GameObject ball = creatorBall.Instance.RandomColoredBall();
        if (ball != null)
            mainscript.Instance.Pop(mainscript.Instance.Group(ball));
    }
}
