// Builds scenes for the tests as Unity's scenes would, and runs their frames with the engine
// stand-in. PlayerPrefs and the levels' counters are static, so the tests run one at a time.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

static class Sahne
{
	// A new scene with no saved preferences.
	public static void Yukle (string name)
	{
		PlayerPrefs.DeleteAll ();
		Engine.LoadScene (name);
	}

	public static void Kare (int count = 1, float seconds = 0.02f)
	{
		for (int i = 0; i < count; i++)
			Engine.Step (seconds);
	}

	public static T Ekle<T> (string name) where T : Component
	{
		return new GameObject (name).AddComponent<T> ();
	}

	// A new label for each of the script's Text fields, as the scene wires them.
	public static T Etiketle<T> (T script) where T : Component
	{
		foreach (var field in typeof (T).GetFields ())
			if (field.FieldType == typeof (Text))
				field.SetValue (script, new GameObject (field.Name).AddComponent<Text> ());
		return script;
	}

	// What the scripts and stand-ins log while the action runs.
	public static string Log (Action action)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter ();
		Console.SetOut (log);
		try {
			action ();
		} finally {
			Console.SetOut (console);
		}
		return log.ToString ();
	}
}
