/*
 * Vortex distortion: each rendered frame goes to ImageEffects.RenderDistortion with this
 * component's angle, center and a wider default radius of 0.4.
 */
using UnityEngine;

namespace UnitySampleAssets.ImageEffects
{
	[ExecuteInEditMode]
	[AddComponentMenu ("Image Effects/Vortex")]

	public class VortexEffect : ImageEffectBase
	{
		public Vector2 radius = new Vector2(0.4F, 0.4F);
		public float  angle = 50;
		public Vector2 center = new Vector2(0.5F, 0.5F);
	

		// Called by the camera to apply the image effect
		void  OnRenderImage (RenderTexture source, RenderTexture destination) {
			ImageEffects.RenderDistortion (material, source, destination, angle, center, radius);
		}		
	}
}
