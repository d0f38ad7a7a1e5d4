using UnityEngine;

/// <summary>
/// The crown's extra ball: a random coloured ball becomes one that gives two more moves when it
/// leaves the grid.
/// </summary>
public class CrownBoostExtraBall : MonoBehaviour
{
    public void randomInterval()
    {
        GameObject ball = creatorBall.Instance.RandomColouredBall();
        if (ball != null)
            ball.GetComponent<ColorBallScript>().SetColor(BallColor.extra2Ball);
    }
}
