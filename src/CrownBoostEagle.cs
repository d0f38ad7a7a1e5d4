using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The crown's eagle: it carries off a random coloured ball with the group of its colour.
/// </summary>
public class CrownBoostEagle : MonoBehaviour
{
    public void randomInterval()
    {
        List<GameObject> balls = creatorBall.Instance.AllBalls().FindAll(b => b.GetComponent<ColorBallScript>().mainColor <= BallColor.yellow);
        if (balls.Count > 0)
            mainscript.Instance.Pop(mainscript.Instance.Group(balls[Random.Range(0, balls.Count)]));
    }
}
