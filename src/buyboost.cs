/*
 * UI handlers that set the static aim and switch flags in BoostVariables.
 */
using UnityEngine;

public class buyboost : MonoBehaviour
{
	public void buyaim()
	{
		BoostVariables.AimBoost = true;
	}

	public void buyswitchball()
	{
		BoostVariables.ExtraSwitchBallsBoost = true;
	}
}
