// Replacement for iTween: tweens are components on the target object that the engine's frames
// advance. ValueTo calls the target's "onUpdate" method with each value; ScaleFrom brings the
// object back to its own scale.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	float from, to, time, elapsed;
	bool whole;
	string onUpdate;
	bool scale;
	Vector3 scaleFrom, scaleTo;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable ();
		for (int i = 0; i < args.Length - 1; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>
	/// Runs a value from "from" to "to" over "time" seconds; the value is an int where both ends are.
	/// </summary>
	public static void ValueTo (GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.from = Convert.ToSingle (args["from"]);
		tween.to = Convert.ToSingle (args["to"]);
		tween.time = Convert.ToSingle (args["time"]);
		tween.whole = args["from"] is int && args["to"] is int;
		tween.onUpdate = (string)args["onUpdate"];
	}

	public static void ScaleFrom (GameObject target, Vector3 scale, float time)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.scale = true;
		tween.scaleFrom = scale;
		tween.scaleTo = target.transform.localScale;
		tween.time = time;
		target.transform.localScale = scale;
	}

	public static void Stop (GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween> ())
			DestroyImmediate (tween);
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		float t = Mathf.Clamp (elapsed / time, 0, 1);
		if (scale) {
			transform.localScale = scaleFrom + (scaleTo - scaleFrom) * t;
		} else {
			float value = from + (to - from) * t;
			gameObject.SendMessage (onUpdate, whole ? (object)(int)Math.Round (value) : value, SendMessageOptions.DontRequireReceiver);
		}
		if (t >= 1)
			DestroyImmediate (this);
	}
}
