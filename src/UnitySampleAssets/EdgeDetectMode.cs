/*
 * Four edge detection modes, numbered 0 to 3.
 */
using UnityEngine;

namespace UnitySampleAssets
{
	public enum EdgeDetectMode
	{
		TriangleDepthNormals = 0,
		RobertsCrossDepthNormals = 1,
		SobelDepth = 2,
		SobelDepthThin = 3
	}
}
