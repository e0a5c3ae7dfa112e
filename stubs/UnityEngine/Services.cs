// Stand-in for Unity's services: Time, Screen, Debug (to the console), PlayerPrefs (kept in
// memory) and Application (the loaded scene and the machine's language).
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 in this stub, unlike Unity, which reports the real screen or window
		/// size.
		/// </summary>
		public static int width => 1280;
		public static int height => 720;
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogError (object message)
		{
			Console.WriteLine ("Error: " + message);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			return ints.TryGetValue (key, out int value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll ()
		{
			ints.Clear ();
		}
	}

	public enum SystemLanguage
	{
		Chinese,
		English,
		French,
		German,
		Indonesian,
		Italian,
		Japanese,
		Russian,
		Spanish,
		Turkish,
		Ukrainian,
		Vietnamese,
		Unknown
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		// From the machine's culture: LANG=tr_TR.UTF-8 gives Turkish.
		public static SystemLanguage systemLanguage {
			get {
				switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName) {
				case "zh": return SystemLanguage.Chinese;
				case "en": return SystemLanguage.English;
				case "fr": return SystemLanguage.French;
				case "de": return SystemLanguage.German;
				case "id": return SystemLanguage.Indonesian;
				case "it": return SystemLanguage.Italian;
				case "ja": return SystemLanguage.Japanese;
				case "ru": return SystemLanguage.Russian;
				case "es": return SystemLanguage.Spanish;
				case "tr": return SystemLanguage.Turkish;
				case "uk": return SystemLanguage.Ukrainian;
				case "vi": return SystemLanguage.Vietnamese;
				default: return SystemLanguage.Unknown;
				}
			}
		}
	}
}
