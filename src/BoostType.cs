/*
 * Lists five boost kinds with fixed integer codes 0 through 4.
 */
using UnityEngine;

public enum BoostType
{
	FiveBallsBoost = 0,
	ColorBallBoost = 1,
	FireBallBoost = 2,
    AimBoost = 3,
    ExtraSwitchBallsBoost = 4
}
