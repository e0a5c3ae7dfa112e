/*
 * Seven anti-aliasing modes, numbered from FXAA2 at 0 to DLAA at 6.
 */
using UnityEngine;

namespace UnitySampleAssets.ImageEffects
{
	public enum AAMode
	{
		FXAA2 = 0,
		FXAA3Console = 1,
		FXAA1PresetA = 2,
		FXAA1PresetB = 3,
		NFAA = 4,
		SSAA = 5,
		DLAA = 6
	}

}
