/*
 * Names the game's states with fixed integer codes 0 through 16.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// State of the game
/// </summary>
public enum GameState
{
	Playing=0,
	Highscore=1,
	GameOver=2,
	Pause=3,
	Win=4,
	WaitForPopup=5,
	WaitAfterClose=6,
	WaitAfterClose2=7,
	BlockedGame=8,
	GameTutorial=9,
	Tutorial=10,
    PreTutorial =11,
	WaitForTarget2=12,
	PlayingTutorial=13,
	/// <summary>
	/// Play and Normal reuse Playing's value 0, so all three compare equal.
	/// </summary>
	Play=Playing,
	Generate=14,
	GameIntro=15,
	Normal=Playing,
	Practice=16
}
