/*
 * Sun shaft blend mode and a three-level resolution, each starting at 0.
 */
using UnityEngine;

namespace UnitySampleAssets.ImageEffects
{
	public enum ShaftsScreenBlendMode
	{
		Screen = 0,
		Add = 1,
	}
	
	public enum SunShaftsResolution
	{
		Low = 0,
		Normal = 1,
		High = 2,
	}
}
