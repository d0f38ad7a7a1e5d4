/*
 * Drives whole levels through the Play helper and checks game state, saved values and menus after
 * scripted shots. It covers a win by joining the top row, a three-ball pop with what hung from it
 * falling, running out of moves and paying to continue, the rounded and animals goals, and the
 * boost a crown run places once the goal panel closes. Each test ends by asserting that the engine
 * recorded no exceptions.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
    /// <summary>
    /// Every level here starts with 100 gems saved, so gem checks count from that. The callback
    /// runs inside Play.Level's own saved-value setup, before the scene starts.
    /// </summary>
    static void StartLevel(int level) => Play.Level(level, () => PlayerPrefs.SetInt("Gems", 100));

    [Fact]
    public void AShotThatJoinsTheTopRowWinsTheLevel()
    {
        StartLevel(1);
        Assert.Equal(GameState.Playing, GamePlay.Instance.GameStatus);
        Play.Shoot(BallColor.blue);
        Assert.Empty(creatorBall.Instance.AllBalls());
        Assert.Equal(GameState.Win, GamePlay.Instance.GameStatus);
        Assert.True(Play.Canvas("ProgressBar").GetComponent<Slider>().value > 0);
        Play.Run(2f);
        Assert.True(Play.Canvas("MenuComplete").activeSelf);
        int stars = PlayerPrefs.GetInt("Level.001.StarsCount");
        Assert.InRange(stars, 1, 3);
        Assert.Equal(1, PlayerPrefs.GetInt("lastOpenedLevel"));
        Assert.Equal(mainscript.Score, PlayerPrefs.GetInt("Score1"));
        // The win pays one gem per star on top of the starting 100: with 2 stars the saved gems
        // read 102.
        Assert.Equal(100 + stars, PlayerPrefs.GetInt("Gems"));
        Play.NoErrors();
    }

    [Fact]
    public void ThreeOfOneColourPopAndWhatHungFromThemFalls()
    {
        Play.Pair();
        StartLevel(90);
        Play.Shoot(BallColor.red);
        // Level 90 has an 11-ball blue top row, a red pair and a yellow ball hung only from the
        // pair. The red shot stops under the pair, the three reds pop and the yellow falls,
        // leaving just the 11.
        Assert.Equal(11, creatorBall.Instance.AllBalls().Count);
        Assert.Equal(3 * 10 + 20, mainscript.Score);
        Assert.Equal(GameState.Playing, GamePlay.Instance.GameStatus);
        Play.NoErrors();
    }

    [Fact]
    public void TheLastMoveWithTheTopLeftEndsInTheOutOfMovesMenuAndThePaidContinuePlaysOn()
    {
        Play.Pair();
        StartLevel(90);
        Play.Shoot(BallColor.green);
        Assert.Equal(0, LevelData.LimitAmount);
        Play.Shoot(BallColor.green);
        Assert.Equal(GameState.GameOver, GamePlay.Instance.GameStatus);
        Play.Run(2f);
        Assert.True(Play.Canvas("MenuPreGameOver").activeSelf);

        // After two presses of the pre-game-over Play button and two seconds, 40 of the starting
        // 100 gems are spent.
        Play.Input("Canvas/MenuPreGameOver Play");
        Play.Input("Canvas/MenuPreGameOver Play");
        Play.Run(2f);
        Assert.Equal(60, PlayerPrefs.GetInt("Gems"));
        Play.Shoot(BallColor.violet);
        // The 14 balls of level 90 plus the three shots stay on the board, giving 17.
        Assert.Equal(17, creatorBall.Instance.AllBalls().Count);
        Assert.Equal(3, LevelData.LimitAmount);
        Assert.False(Play.Canvas("MenuPreGameOver").activeSelf);
        Play.NoErrors();
    }

    [Fact]
    public void ARoundedLevelIsWonWhenTheRingAroundItsCentreIsCleared()
    {
        StartLevel(30);
        Play.Shoot(BallColor.blue);
        Assert.Equal(GameState.Win, GamePlay.Instance.GameStatus);
        Play.NoErrors();
    }

    [Fact]
    public void AnAnimalsLevelIsWonWhenItsAnimalsFallThoughTheTopRowIsNotCleared()
    {
        // Level 20: a blue and red top row, two animals hanging from the blue end.
        StartLevel(20);
        Play.Shoot(BallColor.blue, -1);
        Assert.Equal(6, creatorBall.Instance.GetRow(0).Count);
        Assert.Equal(GameState.Win, GamePlay.Instance.GameStatus);
        Play.NoErrors();
    }

    [Theory]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void ACrownRunPlacesItsBoostWhenTheGoalPanelCloses(int crown)
    {
        Play.Start("game", () => { PlayerPrefs.SetInt("OpenLevel", 7); PlayerPrefs.SetInt("crownNumber", crown); });
        Play.Run(0.5f);
        // Counted half a second in, before the boost is placed, so the crown 4 case can be checked
        // as a drop from this count.
        int before = creatorBall.Instance.AllBalls().Count;
        Play.Run(6f);
        var balls = creatorBall.Instance.AllBalls();
        if (crown == 2) Assert.Single(balls, b => b.tag == "Bomb");
        if (crown == 3) Assert.Single(balls, b => b.GetComponent<ColorBallScript>().mainColor == BallColor.extra2Ball);
        if (crown == 4) Assert.True(balls.Count < before);
        Play.NoErrors();
    }

    [Fact]
    public void ACrownDynamiteWithOnlyAnimalsLowDownPlacesNoBombAndPlayGoesOn()
    {
        // Level 91: three full rows, and below them (under height 4) two animals only.
        Resources.Add("Levels/91", new TextAsset("MODE 2\nLIMIT 15\nSTARS 300 600 900\n1 1 1 1 1 1 1 1 1 1 1\n3 3 3 3 3 3 3 3 3 3\n2 2 2 2 2 2 2 2 2 2 2\n0 0 0 0 8 8 0 0 0 0\n"));
        // The level text is registered before the start, so loading level 91 reads it.
        Play.Start("game", () => { PlayerPrefs.SetInt("OpenLevel", 91); PlayerPrefs.SetInt("crownNumber", 2); });
        Play.Run(6.5f);
        Assert.DoesNotContain(creatorBall.Instance.AllBalls(), b => b.tag == "Bomb");
        Assert.Equal(GameState.Playing, GamePlay.Instance.GameStatus);
        Play.NoErrors();
    }
}
