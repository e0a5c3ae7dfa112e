// Stand-in for the Unity player: loads an empty scene and runs frames, calling the scripts'
// Start, FixedUpdate, contact messages, Update, LateUpdate, OnGUI, OnRenderImage, invokes and
// destroys in Unity's order.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<(float time, Object obj)> destroys = new List<(float, Object)> ();
		internal static readonly List<(float time, MonoBehaviour behaviour, string method)> invokes = new List<(float, MonoBehaviour, string)> ();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		// Static fields keep their values, as in Unity.
		public static void LoadScene (string name)
		{
			foreach (GameObject go in objects.ToArray ())
				go.Remove ();
			destroys.Clear ();
			invokes.Clear ();
			touching.Clear ();
			Application.loadedLevelName = name;
		}

		public static void Step (float seconds)
		{
			Time.deltaTime = seconds;
			foreach (MonoBehaviour behaviour in Behaviours ())
				if (Live (behaviour) && started.Add (behaviour))
					behaviour.Call ("Start");
			// FixedUpdate runs once per Step whatever the step length, unlike Unity, which runs it
			// as many times as fixed steps fit in the frame.
			Send ("FixedUpdate");
			foreach (Rigidbody body in Live<Rigidbody> ())
				if (!body.isKinematic)
					body.transform.position += body.velocity * seconds;
			Contacts ();
			Send ("Update");
			Send ("LateUpdate");
			GUI.NewFrame ();
			Send ("OnGUI");
			foreach (Camera camera in Live<Camera> ())
				foreach (MonoBehaviour behaviour in camera.gameObject.GetComponents<MonoBehaviour> ())
					if (Runs (behaviour))
						behaviour.Call ("OnRenderImage", new RenderTexture (), new RenderTexture ());
			Time.time += seconds;
			foreach (var due in invokes.Where (i => i.time <= Time.time).ToArray ()) {
				invokes.Remove (due);
				if (!due.behaviour.destroyed)
					due.behaviour.Call (due.method);
			}
			foreach (var due in destroys.Where (d => d.time <= Time.time).ToArray ()) {
				destroys.Remove (due);
				due.obj.Remove ();
			}
		}

		static MonoBehaviour[] Behaviours ()
		{
			return objects.ToArray ().SelectMany (o => o.GetComponents<MonoBehaviour> ()).ToArray ();
		}

		internal static T[] Live<T> () where T : Component
		{
			return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.GetComponents<T> ()).ToArray ();
		}

		static bool Live (Behaviour behaviour)
		{
			return !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		static bool Runs (MonoBehaviour behaviour)
		{
			return Live (behaviour) && started.Contains (behaviour);
		}

		static void Send (string message)
		{
			foreach (MonoBehaviour behaviour in Behaviours ())
				if (Runs (behaviour))
					behaviour.Call (message);
		}

		// Colliders touch where their spheres overlap; either one being a trigger makes it a trigger
		// contact. Both objects are told.
		static void Contacts ()
		{
			Collider[] colliders = Colliders ();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++)
					if (Vector3.Distance (colliders[i].transform.position, colliders[j].transform.position) < colliders[i].Radius + colliders[j].Radius)
						now.Add ((colliders[i], colliders[j]));
			foreach (var (a, b) in now) {
				bool first = !touching.Contains ((a, b));
				// Trigger and collision messages here need no Rigidbody on either collider, unlike
				// Unity, where at least one of the pair must have one.
				if (a.isTrigger || b.isTrigger) {
					if (first)
						Tell (a, b, "OnTriggerEnter");
					Tell (a, b, "OnTriggerStay");
				} else if (first) {
					// Only OnCollisionEnter is sent; OnCollisionStay and OnCollisionExit never
					// are, unlike Unity.
					Tell (a.gameObject, "OnCollisionEnter", new Collision (b));
					Tell (b.gameObject, "OnCollisionEnter", new Collision (a));
				}
			}
			foreach (var (a, b) in touching)
				if (!now.Contains ((a, b)) && (a.isTrigger || b.isTrigger) && Touchable (a) && Touchable (b))
					Tell (a, b, "OnTriggerExit");
			touching = now;
		}

		// The enabled colliders of active objects.
		internal static Collider[] Colliders ()
		{
			return Live<Collider> ().Where (Touchable).ToArray ();
		}

		static bool Touchable (Collider collider)
		{
			return !collider.destroyed && collider.enabled && collider.gameObject.activeInHierarchy;
		}

		static void Tell (Collider a, Collider b, string message)
		{
			Tell (a.gameObject, message, b);
			Tell (b.gameObject, message, a);
		}

		static void Tell (GameObject go, string message, object other)
		{
			foreach (MonoBehaviour behaviour in go.GetComponents<MonoBehaviour> ())
				if (Runs (behaviour))
					behaviour.Call (message, other);
		}
	}
}
