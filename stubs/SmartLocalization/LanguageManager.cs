// Replacement for SmartLocalization's LanguageManager: reads the game's language files
// (Resources/Language.<code>.json beside the program) and gives each key's text in the current
// language, English until a change.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace SmartLocalization
{
	public class LanguageManager
	{
		static LanguageManager instance;
		Dictionary<string, string> texts;

		LanguageManager ()
		{
			ChangeLanguage ("en");
		}

		public static LanguageManager Instance => instance ?? (instance = new LanguageManager ());

		public void ChangeLanguage (string languageCode)
		{
			string file = Path.Combine (AppContext.BaseDirectory, "Resources", "Language." + languageCode + ".json");
			texts = JsonSerializer.Deserialize<Dictionary<string, string>> (File.ReadAllText (file));
		}

		public string GetTextValue (string key)
		{
			return texts.TryGetValue (key, out string text) ? text : null;
		}
	}
}
