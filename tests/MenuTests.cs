/*
 * Checks that TextManagerMenu's labels follow the UI culture set for one frame, that a saved
 * choice in PlayerPrefs overrides it, and that an unknown culture keeps LanguageManager's current
 * language. Menu loads a fresh "Menu" scene, which clears PlayerPrefs, and wires a new label to
 * each Text field of the script.
 */
using System.Globalization;
using SmartLocalization;
using UnityEngine;
using Xunit;

public class MenuTests
{
	static TextManagerMenu Menu ()
	{
		Sahne.Yukle ("Menu");
		return Sahne.Etiketle (Sahne.Ekle<TextManagerMenu> ("Menu"));
	}

	// One frame on a device set to that language.
	internal static void Cihaz (string dil)
	{
		CultureInfo onceki = CultureInfo.CurrentUICulture;
		CultureInfo.CurrentUICulture = new CultureInfo (dil);
		try {
			Sahne.Kare ();
		} finally {
			// Restored in finally, so a frame that throws cannot leave later tests running under
			// the culture set here.
			CultureInfo.CurrentUICulture = onceki;
		}
	}

	[Fact]
	public void MenuLabelsFollowTheDeviceLanguage ()
	{
		TextManagerMenu menu = Menu ();
		LanguageManager.Instance.ChangeLanguage ("en");
		Cihaz ("de-DE");
		Assert.Equal ("Spielen", menu.playbuttontext.text);
		Assert.Equal ("Shop", menu.storebutontext.text);
		Assert.Equal ("Kaufen", menu.silahbuy.text);
		Cihaz ("fr-FR");
		Assert.Equal ("Jouer", menu.playbuttontext.text);
	}

	[Fact]
	public void LanguageButtonSavesTheChoiceAndTheLabelsFollowIt ()
	{
		TextManagerMenu menu = Menu ();
		Sahne.Kare ();
		menu.ja ();
		Sahne.Kare ();
		Assert.Equal (1, PlayerPrefs.GetInt ("DilKontol"));
		Assert.Equal (10, PlayerPrefs.GetInt ("DilSecimi"));
		Assert.Equal ("プレイ", menu.playbuttontext.text);
	}

	[Fact]
	public void SavedChoiceBeatsTheDeviceLanguageAndAnUnknownOneChangesNothing ()
	{
		TextManagerMenu menu = Menu ();
		PlayerPrefs.SetInt ("DilKontol", 1);
		PlayerPrefs.SetInt ("DilSecimi", 2);
		Cihaz ("de-DE");
		Assert.Equal ("Oyna", menu.playbuttontext.text);
		// With DilKontol back at 0, DilSecimi is expected to be ignored, and nl-NL is expected to
		// keep the Italian set just before.
		PlayerPrefs.SetInt ("DilKontol", 0);
		LanguageManager.Instance.ChangeLanguage ("it");
		Cihaz ("nl-NL");
		Assert.Equal ("Gioca", menu.playbuttontext.text);
	}
}
