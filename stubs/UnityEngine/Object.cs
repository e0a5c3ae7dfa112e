// Stand-in for the Unity engine: Object, GameObject, Component, Behaviour, MonoBehaviour and
// Transform, with only the members that the game's scripts and the other stand-ins call.
// Engine runs them frame by frame; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
#pragma warning disable 660, 661
	public class Object
	{
		public string name;
		public HideFlags hideFlags;
		internal bool destroyed;

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator == (Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool (Object o)
		{
			return o != null;
		}

		public static void Destroy (Object obj)
		{
			Destroy (obj, 0f);
		}

		public static void Destroy (Object obj, float t)
		{
			Engine.destroys.Add ((Time.time + t, obj));
		}

		public static void DestroyImmediate (Object obj)
		{
			obj.Remove ();
		}

		internal virtual void Remove ()
		{
			destroyed = true;
		}

		/// <summary>
		/// Any original that is not a GameObject throws an invalid cast here, unlike Unity, which
		/// can also copy a lone component together with its object.
		/// </summary>
		public static Object Instantiate (Object original)
		{
			GameObject source = (GameObject)original;
			return Instantiate (original, source.transform.position, source.transform.rotation);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Clone ();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// This gives the bare name, unlike Unity, which adds the type in brackets.
		/// </summary>
		public override string ToString ()
		{
			return name;
		}
	}
#pragma warning restore 660, 661

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;
		public string tag = "Untagged";
		public int layer;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			components.Add (transform);
			Engine.objects.Add (this);
		}

		public Transform transform { get; }

		public bool activeSelf => active;

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Only the flag changes: no OnEnable or OnDisable is sent, unlike Unity.
		/// </summary>
		public void SetActive (bool value)
		{
			active = value;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (GetComponent (required.type) == null)
					AddComponent (required.type);
			Component component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			(component as MonoBehaviour)?.Call ("Awake");
			return component;
		}

		public T GetComponent<T> ()
		{
			return GetComponents<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> ()
		{
			return components.OfType<T> ().ToArray ();
		}

		public Component GetComponent (Type type)
		{
			return components.FirstOrDefault (c => type.IsInstanceOfType (c));
		}

		public Component GetComponent (string type)
		{
			return components.FirstOrDefault (c => c.GetType ().Name == type);
		}

		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			NoReceiver (Send (methodName, value), methodName, options);
		}

		internal bool Send (string methodName, object value)
		{
			bool received = false;
			if (activeInHierarchy)
				foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour> ())
					received |= behaviour.Call (methodName, value);
			return received;
		}

		internal static void NoReceiver (bool received, string methodName, SendMessageOptions options)
		{
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError ("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// Child objects are not copied, unlike Unity's Instantiate, which copies the whole
		/// hierarchy.
		/// </summary>
		internal GameObject Clone ()
		{
			GameObject copy = new GameObject (name + "(Clone)") { tag = tag, layer = layer, active = active };
			copy.transform.localScale = transform.localScale;
			foreach (Component component in components.Where (c => !(c is Transform))) {
				Component clone = component.Clone ();
				clone.gameObject = copy;
				copy.components.Add (clone);
			}
			foreach (MonoBehaviour behaviour in copy.GetComponents<MonoBehaviour> ())
				behaviour.Call ("Awake");
			return copy;
		}

		// A destroyed object takes its components and its children with it.
		internal override void Remove ()
		{
			if (destroyed)
				return;
			base.Remove ();
			Engine.objects.Remove (this);
			foreach (Component component in components.ToArray ())
				component.Remove ();
			foreach (Transform child in transform.children.ToArray ())
				child.gameObject.Remove ();
			transform.parent?.children.Remove (transform);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public string tag {
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		public Component GetComponent (string type)
		{
			return gameObject.GetComponent (type);
		}

		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			gameObject.SendMessage (methodName, value, options);
		}

		// Tells this object's behaviours, then those of each parent in turn.
		public void SendMessageUpwards (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			for (Transform t = transform; t != null; t = t.parent)
				received |= t.gameObject.Send (methodName, value);
			GameObject.NoReceiver (received, methodName, options);
		}

		/// <summary>
		/// In this shallow copy, arrays and lists stay shared with the original, unlike Unity,
		/// which gives the copy its own serialized arrays and lists.
		/// </summary>
		internal virtual Component Clone ()
		{
			return (Component)MemberwiseClone ();
		}

		internal override void Remove ()
		{
			base.Remove ();
			gameObject.components.Remove (this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]> ();

		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add ((Time.time + time, this, methodName));
		}

		// Calls this script's method of that name, private or public, with the arguments it takes;
		// false when it has none.
		internal bool Call (string methodName, params object[] args)
		{
			if (args.Length == 1 && args[0] == null)
				args = new object[0];
			MethodInfo method = Methods (GetType (), methodName).FirstOrDefault (m => Fits (m, args))
				?? (args.Length == 1 ? Methods (GetType (), methodName).FirstOrDefault (m => m.GetParameters ().Length == 0) : null);
			if (method == null)
				return false;
			method.Invoke (this, method.GetParameters ().Length == 0 ? null : args);
			return true;
		}

		static bool Fits (MethodInfo method, object[] args)
		{
			ParameterInfo[] parameters = method.GetParameters ();
			return parameters.Length == args.Length && parameters.Select ((p, i) => p.ParameterType.IsInstanceOfType (args[i])).All (fits => fits);
		}

		static MethodInfo[] Methods (Type type, string name)
		{
			if (!methods.TryGetValue ((type, name), out MethodInfo[] found)) {
				List<MethodInfo> list = new List<MethodInfo> ();
				for (Type t = type; t != typeof (MonoBehaviour); t = t.BaseType)
					list.AddRange (t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where (m => m.Name == name));
				methods[(type, name)] = found = list.ToArray ();
			}
			return found;
		}
	}

	public class Transform : Component
	{
		Vector3 localPosition;
		Quaternion localRot = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localScale = Vector3.one;

		/// <summary>
		/// A parent's localScale plays no part in position, unlike Unity, where a scaled parent
		/// scales its children's offsets.
		/// </summary>
		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
			set { localRot = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}

		public Quaternion localRotation {
			get { return localRot; }
			set { localRot = value; }
		}

		// Setting the parent keeps the world position and rotation.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 forward => rotation * Vector3.forward;

		public Vector3 right => rotation * Vector3.right;

		public Vector3 up => rotation * Vector3.up;

		public void Translate (float x, float y, float z)
		{
			position += rotation * new Vector3 (x, y, z);
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			localRot = localRot * Quaternion.Euler (xAngle, yAngle, zAngle);
		}
	}
}
