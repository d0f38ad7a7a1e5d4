using UnityEngine;

/// <summary>
/// Menu mode.
/// </summary>
public enum MenuMode
{

	/// <summary>
	/// Play is 0, so an unset MenuMode reads as Play, not None.
	/// </summary>
	Play=0, 
	None=1,
	Restart=2
}
