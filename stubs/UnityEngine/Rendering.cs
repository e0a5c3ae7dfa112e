// Stand-in for Unity's rendering, sound, animation and attributes: plain holders of the values the
// scripts set and read. Nothing is drawn or heard; sounds are written to the log and GUI draws are
// kept for the current frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		public float speed = 1f;

		/// <summary>
		/// Any name is stored and read back here; in Unity a parameter must exist in the animator's
		/// controller, and setting one that does not only logs a warning.
		/// </summary>
		public void SetBool (string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool (string name)
		{
			return bools.TryGetValue (name, out bool value) && value;
		}

		internal override Component Clone ()
		{
			Animator copy = (Animator)base.Clone ();
			copy.bools = new Dictionary<string, bool> (bools);
			return copy;
		}
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1f;

		public void PlayOneShot (AudioClip clip, float volumeScale = 1f)
		{
			Debug.Log ("PlayOneShot " + clip + " " + volumeScale);
		}
	}

	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class RenderTexture : Texture
	{
	}

	public class Font : Object
	{
	}

	public class Shader : Object
	{
	}

	public class Material : Object
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float> ();
		readonly Dictionary<string, Vector2> vectors = new Dictionary<string, Vector2> ();
		public Shader shader;
		public Texture mainTexture;

		public Material (Shader shader)
		{
			this.shader = shader;
		}

		public Material (Material source)
		{
			name = source.name;
			shader = source.shader;
			mainTexture = source.mainTexture;
			floats = new Dictionary<string, float> (source.floats);
			vectors = new Dictionary<string, Vector2> (source.vectors);
		}

		public void SetFloat (string name, float value)
		{
			floats[name] = value;
		}

		public float GetFloat (string name)
		{
			return floats.TryGetValue (name, out float value) ? value : 0f;
		}

		public void SetVector (string name, Vector2 value)
		{
			vectors[name] = value;
		}

		public Vector2 GetVector (string name)
		{
			return vectors.TryGetValue (name, out Vector2 value) ? value : new Vector2 ();
		}
	}

	public static class Graphics
	{
		// Nothing is drawn.
		public static void Blit (Texture source, RenderTexture dest, Material mat)
		{
		}
	}

	public class Renderer : Component
	{
		public Material[] sharedMaterials = new Material[0];
		Material[] instances;

		// The renderer's own copies of its materials, made on first read.
		public Material[] materials => instances ?? (instances = sharedMaterials.Select (m => new Material (m)).ToArray ());
	}

	public class Mesh : Object
	{
		public Vector3[] vertices;
		public int[] triangles;
		public Vector2[] uv;
		public Vector2[] uv2;
	}

	public enum ScaleMode
	{
		StretchToFill,
		ScaleAndCrop,
		ScaleToFit
	}

	public static class GUI
	{
		public static int depth;
		public static Color color = Color.white;
		public static readonly List<(Rect position, Texture image, Color color)> draws = new List<(Rect, Texture, Color)> ();

		internal static void NewFrame ()
		{
			draws.Clear ();
			color = Color.white;
			depth = 0;
		}

		public static void DrawTexture (Rect position, Texture image)
		{
			draws.Add ((position, image, color));
		}

		/// <summary>
		/// This stub ignores the scale mode, blending and aspect, and keeps the draw as the plain
		/// overload does; Unity fits the image to the rectangle by them.
		/// </summary>
		public static void DrawTexture (Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			DrawTexture (position, image);
		}
	}

	public enum HideFlags
	{
		None = 0,
		DontSave = 52
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	public class SerializeField : Attribute
	{
	}

	public class HideInInspector : Attribute
	{
	}

	public class ExecuteInEditMode : Attribute
	{
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName)
		{
		}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent (Type requiredComponent)
		{
			type = requiredComponent;
		}
	}
}
