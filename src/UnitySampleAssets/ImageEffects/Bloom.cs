/*
 * Three-value HDR bloom mode and two-value screen blend mode.
 */
using UnityEngine;

namespace UnitySampleAssets.ImageEffects
{
	public enum HDRBloomMode
	{
		Auto = 0,
		On = 1,
		Off = 2
	}
	
	public enum BloomScreenBlendMode
	{
		Screen = 0,
		Add = 1
	}
}
