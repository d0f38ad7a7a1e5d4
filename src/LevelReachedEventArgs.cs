using System;

/// <summary>
/// The level a LevelsMap event is about: the one tapped (LevelSelected) or the one the player has
/// got to (LevelReached).
/// </summary>
public class LevelReachedEventArgs : EventArgs
{
    public int Number { get; private set; }

    public LevelReachedEventArgs(int number)
    {
        Number = number;
    }
}
