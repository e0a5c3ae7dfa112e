// Replacement for Unity's sample image effect helpers that TwirlEffect and VortexEffect build on:
// the effect's shader and its material, and the distortion pass.
using UnityEngine;

namespace UnitySampleAssets.ImageEffects
{
	public class ImageEffectBase : MonoBehaviour
	{
		public Shader shader;
		Material m_Material;

		/// <summary>
		/// Made from the shader on first use.
		/// </summary>
		protected Material material => m_Material ?? (m_Material = new Material (shader));
	}

	public static class ImageEffects
	{
		/// <summary>
		/// Sets the distortion's angle, centre and radius on the material and blits source into
		/// destination through it.
		/// </summary>
		public static void RenderDistortion (Material material, RenderTexture source, RenderTexture destination, float angle, Vector2 center, Vector2 radius)
		{
			material.SetFloat ("_Angle", angle);
			material.SetVector ("_Center", center);
			material.SetVector ("_Radius", radius);
			Graphics.Blit (source, destination, material);
		}
	}
}
