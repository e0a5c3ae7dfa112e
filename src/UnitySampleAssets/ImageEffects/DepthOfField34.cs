/*
 * Enums for depth of field resolution, blurriness, quality setting and bokeh destination.
 */
using System;
using UnityEngine;

namespace UnitySampleAssets.ImageEffects
{
	public enum DofResolution
	{
		High = 2,
		Medium = 3,
		Low = 4,
	}

	public enum DofBlurriness
	{
		Low = 1,
		High = 2,
		VeryHigh = 4,
	}

	public enum Dof34QualitySetting
	{
		OnlyBackground = 1,
		BackgroundAndForeground = 2,
	}
	
	/// <summary>
	/// As a flags enum, BackgroundAndForeground (0x3) equals Background | Foreground.
	/// </summary>
	[System.Flags]
	public enum BokehDestination
	{
		Background = 0x1,
		Foreground = 0x2,
		BackgroundAndForeground = 0x3,
	}
}
