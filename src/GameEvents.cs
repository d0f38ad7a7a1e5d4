/*
 * Names seven game events with fixed integer codes 0 through 6.
 */
using UnityEngine;

public enum GameEvents
{
	GameOver=0,
	OutOfMoves=1,
	Win=2,
	BeforePlaying=3,
	Map=4,
	Settings=5,
	MenuPlay=6
}
