/*
 * Plays tutorial levels in-process and checks the tutorial panels, the game status and the
 * PlayerPrefs counters that record each tutorial step, so a step already stored is neither shown
 * nor rewarded again. Level 5 teaches the colour-ball boost and level 4 the ball swap. The
 * remaining tests check the goal panel's mode and the tip text chosen for each language.
 */
using UnityEngine;
using Xunit;

public class TutorialTests
{
    /// <summary>
    /// The ball about to be shot is the object held in the catapult box's Grid Busy slot.
    /// </summary>
    static GameObject Loaded() => mainscript.Instance.boxCatapult.GetComponent<Grid>().Busy;

    [Fact]
    public void LevelFiveGivesColourBallsShowsTheBoostAndRemembersTheStep()
    {
        Play.Level(5);
        Assert.True(Play.Canvas("GameTutorial").activeSelf);
        Assert.Equal(GameState.GameTutorial, GamePlay.Instance.GameStatus);
        // Entering level 5 grants three colour-ball boosts, and using one leaves two.
        Assert.Equal(3, PlayerPrefs.GetInt("ColorBallBoost"));

        Play.Input("Canvas/ColorBallBoost ColorBallBoost");
        Assert.False(Play.Canvas("GameTutorial").activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("ColorballTutorial"));
        Assert.Equal("Ball", Loaded().tag);
        Assert.True(Loaded().GetComponent<ball>().colorBall);
        Assert.Equal(2, PlayerPrefs.GetInt("ColorBallBoost"));
        Play.NoErrors();
    }

    [Fact]
    public void AFinishedStepIsNotShownOrGivenAgain()
    {
        // Storing step 3 before the level loads marks the tutorial finished, so no boosts are
        // granted and play starts at once.
        Play.Level(5, () => PlayerPrefs.SetInt("ColorballTutorial", 3));
        Assert.False(Play.Canvas("GameTutorial").activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("ColorBallBoost"));
        Assert.Equal(GameState.Playing, GamePlay.Instance.GameStatus);
        Play.NoErrors();
    }

    [Fact]
    public void LevelFourTeachesTheSwapAndTheWinStepOpensMenuComplete()
    {
        Play.Level(4);
        Assert.True(Play.Canvas("GameTutorial").activeSelf);
        Assert.True(GameObject.Find("CanvasMoves").transform.Find("Hand").gameObject.activeSelf);
        // Both balls are captured before the swap, so Assert.Same can check that the very same
        // objects changed places, not just balls of matching colour.
        GameObject loaded = Loaded(), next = mainscript.Instance.boxSecond.GetComponent<Grid>().Busy;

        Play.Input("Main Camera/Change OnMouseDown");
        Assert.False(Play.Canvas("GameTutorial").activeSelf);
        Assert.Same(next, Loaded());
        Assert.Same(loaded, mainscript.Instance.boxSecond.GetComponent<Grid>().Busy);
        Play.Run(2f);
        // ChangeBall counts the swap tutorial's steps: 1 after the swap, 2 after the shot, and 3
        // once the win step opens MenuComplete.
        Assert.Equal(1, PlayerPrefs.GetInt("ChangeBall"));

        Play.Shoot(BallColor.violet);
        Play.Run(2f);
        Assert.True(Play.Canvas("GameTutorial").activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("ChangeBall"));
        Play.Input("Canvas/GameTutorial PlayingTutorial");
        Assert.True(Play.Canvas("MenuComplete").activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("ChangeBall"));
        Play.NoErrors();
    }

    [Fact]
    public void TheGoalPanelNamesTheModeReadFromTheLevelFile()
    {
        Play.Start("game", () => PlayerPrefs.SetInt("OpenLevel", 20));
        Play.Run(0.5f);
        var goal = Play.Canvas("PreTutorial").GetComponent<PreTutorial>();
        // Level 20's file gives mode 2, which picks pictures[2] for the goal picture and maps to
        // ModeGame.Animals.
        Assert.Equal(2, PreTutorial.modeNumber);
        Assert.Same(goal.pictures[2], goal.picture[0].sprite);
        Assert.Equal("可爱动物救援行动", goal.label[0].text);
        Assert.Equal(ModeGame.Animals, LevelData.mode);
        Play.NoErrors();
    }

    // Russian, Arabic and German have no tips of their own: a tip shows the untranslated one, not the
    // Korean one, and a level without a tip gives the untranslated hint.
    [Theory]
    [InlineData(3, "Russian", "Tip 2")]
    [InlineData(12, "German", "Match 3 bubbles. Aim carefully!")]
    public void TipsAndHintsInLanguagesWithoutTipsOfTheirOwnAreNotKorean(int level, string language, string text)
    {
        Play.Start("game", () => { PlayerPrefs.SetInt("Launched", 1); PlayerPrefs.SetInt("OpenLevel", level); PlayerPrefs.SetString("GameLanguage", language); });
        Play.Run(2.5f);
        // The goal panel is stopped and time is advanced a little so the Tutorial panel's label
        // holds its final text.
        Play.Input("Canvas/PreTutorial Stop");
        Play.Run(0.1f);
        Assert.Equal(text, Play.Canvas("Tutorial").GetComponent<Tutorial>().label.text);
        Play.NoErrors();
    }

    // On a level that is not one of its two, Tutorial2 hands a Turkish game to play at once, as in
    // every other language: the catapult loads while the goal panel shows.
    [Fact]
    public void OnALevelWithoutItsTipsTutorial2LeavesATurkishGamePlaying()
    {
        Play.Start("game", () => { PlayerPrefs.SetInt("Launched", 1); PlayerPrefs.SetInt("OpenLevel", 12); PlayerPrefs.SetString("GameLanguage", "Turkish"); });
        // Only 0.05 seconds pass, so the checks run while the goal panel is still showing.
        Play.Run(0.05f);
        Assert.False(Play.Canvas("Tutorial2").activeSelf);
        Assert.NotEqual(GameState.PlayingTutorial, GamePlay.Instance.GameStatus);
        Assert.NotNull(Loaded());
        Play.NoErrors();
    }
}
