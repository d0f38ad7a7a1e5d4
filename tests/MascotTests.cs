/*
 * Checks the Spine animations of the mascots and the Hero animator through level 90 and the map: a
 * greeting on start, aiming poses on a press, a worry pose later, and the win poses. It also
 * checks that the map chicken stays in its win animation.
 */
using System.Linq;
using Spine.Unity;
using UnityEngine;
using Xunit;

public class MascotTests
{
    /// <summary>
    /// Now reads the animation on track 0 of the named object's skeleton. Played lists every
    /// animation recorded in that state's History, so finished ones such as hitA can still be
    /// checked.
    /// </summary>
    static string Now(string mascot) => GameObject.Find(mascot).GetComponent<SkeletonAnimation>().state.GetCurrent(0).AnimationName;
    static string[] Played(string mascot) => GameObject.Find(mascot).GetComponent<SkeletonAnimation>().state.History.Select(e => e.AnimationName).ToArray();

    [Fact]
    public void TheMascotsAimOnAPressWorryNearTheEndAndRejoiceOnAWin()
    {
        Play.Pair(3);
        Play.Level(90);
        Assert.Contains("hello", Played("Rooster"));

        Play.Input("touch 0 3");
        Assert.Contains("hitA", Played("Rooster"));
        Assert.Equal("hitB", Now("Rooster"));
        Assert.Equal("Aim", Now("Cow"));
        Assert.Equal("nisan", GameObject.Find("Hero").GetComponent<Animator>().state);
        Play.Run(2f);
        Assert.Equal("Worry", Now("Cow"));

        Play.Shoot(BallColor.blue, -3);
        Play.Run(0.5f);
        Assert.Equal("kazanma", Now("Rooster"));
        Assert.Equal("Joy", Now("Cow"));
        Assert.Equal("sevinc", GameObject.Find("Hero").GetComponent<Animator>().state);
        Play.NoErrors();
    }

    [Fact]
    public void AWinOnTheLastMoveKeepsTheJoyPose()
    {
        Play.Pair(1);
        Play.Level(90);
        // With one move, the shot at x -3 wins on the last move, and two seconds later the win
        // poses still hold.
        Play.Shoot(BallColor.blue, -3);
        Play.Run(2f);
        Assert.Equal(0, LevelData.LimitAmount);
        Assert.Equal(GameState.Win, GamePlay.Instance.GameStatus);
        Assert.Equal("Joy", Now("Cow"));
        Assert.Equal("sevinc", GameObject.Find("Hero").GetComponent<Animator>().state);
        Play.NoErrors();
    }

    [Fact]
    public void TheMapChickenKeepsItsWinAnimation()
    {
        Play.Start("map", () => PlayerPrefs.SetInt("Launched", 1));
        Play.Run(1f);
        Play.Input("Decorations/Chicken win");
        Play.Run(9f);
        Assert.Equal("sevinme", Now("Decorations/Chicken"));
        Play.NoErrors();
    }
}
