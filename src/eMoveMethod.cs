/*
 * Eight move methods: two linear ones, plus clockwise and counterclockwise circles in three
 * planes.
 */
using UnityEngine;

public enum eMoveMethod
{
	LeftRight,
	UpDown,
	CircularXY_Clockwise,
	CircularXY_CounterClockwise,
	CircularXZ_Clockwise,
	CircularXZ_CounterClockwise,
	CircularYZ_Clockwise,
	CircularYZ_CounterClockwise
}
