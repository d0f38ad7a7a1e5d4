/*
 * Names every ball and board piece kind; numbering starts at 1, so no member is 0.
 */
using UnityEngine;

public enum BallColor
{
	blue=1,
	green=2,
	red=3,
	violet=4,
	yellow=5,
	random=6,
	centerball=7,
	animal=8,
	animalMed=9,
	animalLarge=10,
	ball_nimal=11,
	cloud=12,
	light=13,
    black_hole=14,
    ice=15,
    wood=16,
    wood2=17,
    Cage = 18,
    GiantBallBlue = 19,
    GiantBallRed = 20,
    GiantBallGreen = 21,
    GiantBallYellow = 22,
    GiantBallViolet = 23,
    /// <summary>
    /// Values are implicit from here, one above the previous: Bomb is 24, Chameleon 25, through
    /// detract1Ball at 55, so inserting a member renumbers all later ones.
    /// </summary>
    Bomb,
    Chameleon,
	FixedBallblue,
	FixedBallgreen,
	FixedBallviolet,
	FixedBallred,
	FixedBallyellow,
    keyblue,
    keygreen,
    keyviolet,
    keyred,
    keyyellow,
    lline,
    rline,
    ulline,
    urline,
    dlline,
    drline,
    ivy,
    eatBallBlue,
    eatBallGreen,
    eatBallViolet,
    eatBallRed,
    eatBallYellow,
    mushroomObstacleVertical,
    mushroomObstacleRight,
    mushroomObstacleLeft,
    mushroomObstacleHorizontal,
    extra2Ball,
    detract3Ball,
    detract2Ball,
    detract1Ball,

}
