/*
 * Three lens flare styles, numbered 0 to 2.
 */
using UnityEngine;

namespace UnitySampleAssets.ImageEffects
{
	public enum LensflareStyle34
	{
		Ghosting = 0,
		Anamorphic = 1,
		Combined = 2,
	}
}
