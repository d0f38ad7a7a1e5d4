using System.Linq;
using Spine.Unity;
using UnityEngine;
using Xunit;

public class MascotTests
{
    static string Now(string mascot) => GameObject.Find(mascot).GetComponent<SkeletonAnimation>().state.GetCurrent(0).AnimationName;
    static string[] Played(string mascot) => GameObject.Find(mascot).GetComponent<SkeletonAnimation>().state.History.Select(e => e.AnimationName).ToArray();

    [Fact]
    public void TheMascotsAimOnAPressWorryNearTheEndAndRejoiceOnAWin()
    {
        Play.Start("game", () => PlayerPrefs.SetInt("OpenLevel", 7));
        Play.Run(6f);
        Assert.Contains("hello", Played("Rooster"));
        Assert.Equal("idleAnimation", Now("Rooster"));

        Play.Input("touch 0 3");
        Assert.Contains("hitA", Played("Rooster"));
        Assert.Equal("hitB", Now("Rooster"));
        Assert.Contains("Aim", Played("Cow"));
        Assert.Equal("nisan", GameObject.Find("Hero").GetComponent<Animator>().state);

        LevelData.LimitAmount = 3;
        Play.Run(1.5f);
        Assert.Equal("Worry", Now("Cow"));

        GamePlay.Instance.GameStatus = GameState.Win;
        Play.Run(2.5f);
        Assert.Equal("kazanma", Now("Rooster"));
        Assert.Equal("Joy", Now("Cow"));
        Assert.Equal("sevinc", GameObject.Find("Hero").GetComponent<Animator>().state);
        Play.NoErrors();
    }
}
