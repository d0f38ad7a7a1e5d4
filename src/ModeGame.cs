/*
 * Game modes, numbered implicitly from Vertical at 0 to Key at 8.
 */
using UnityEngine;

public enum ModeGame
{
    Vertical,
    Rounded,
    Animals,
    Cage,
    Egg,
    GiantBall,
    Chameleon,
    SpiderWeb,
    Key
}
