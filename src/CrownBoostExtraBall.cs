using UnityEngine;

/// <summary>
/// The crown's extra ball: a random colored ball becomes one that gives two more moves when it
/// leaves the grid.
/// </summary>
public class CrownBoostExtraBall : MonoBehaviour
{
    public void randomInterval()
    {
        GameObject ball = creatorBall.Instance.RandomColoredBall();
        if (ball != null)
            ball.GetComponent<ColorBallScript>().SetColor(BallColor.extra2Ball);
    }
}
