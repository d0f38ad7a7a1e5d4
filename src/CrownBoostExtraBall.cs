using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The crown's extra ball: a random coloured ball becomes one that gives two more moves when it
/// leaves the grid.
/// </summary>
public class CrownBoostExtraBall : MonoBehaviour
{
    public void randomInterval()
    {
        List<GameObject> balls = creatorBall.Instance.AllBalls().FindAll(b => b.GetComponent<ColorBallScript>().mainColor <= BallColor.yellow);
        if (balls.Count > 0)
            balls[Random.Range(0, balls.Count)].GetComponent<ColorBallScript>().SetColor(BallColor.extra2Ball);
    }
}
