using UnityEngine;

/// <summary>
/// Mission type.
/// </summary>
public enum MissionType
{
	/// <summary>
	/// Stars is 0, so it is the default value.
	/// </summary>
	Stars = 0,
	CircleEntity = 1,
	Entity = 2

}
