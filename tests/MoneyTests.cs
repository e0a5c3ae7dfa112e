/*
 * Checks textmanager in level "1". Its texts take the device language or the saved one and show
 * the money. Calling yoldanparalama takes or gives 100 by a random draw, with a sound, a message
 * and an animated counter, and clears them after three seconds. Seviye clears PlayerPrefs and
 * gives the script its labels, two plain GameObjects and two named clips.
 */
using SmartLocalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MoneyTests
{
	static textmanager Seviye ()
	{
		Sahne.Yukle ("1");
		textmanager seviye = Sahne.Etiketle (Sahne.Ekle<textmanager> ("TextManager"));
		seviye.paraalmagorsel = new GameObject ("ParaAlma");
		seviye.bgtext = new GameObject ("BgText");
		// The clip names appear in the logged "PlayOneShot" line, which is how the test tells the
		// two outcomes' sounds apart.
		seviye.paraal = new AudioClip { name = "paraal" };
		seviye.paracek = new AudioClip { name = "paracek" };
		return seviye;
	}

	[Fact]
	public void LevelTextsTakeTheDeviceLanguageAndShowTheMoney ()
	{
		textmanager seviye = Seviye ();
		seviye.myNewFont = new Font ();
		LanguageManager.Instance.ChangeLanguage ("en");
		MenuTests.Cihaz ("fr-FR");
		textmanager.oyunicipara = 300;
		Sahne.Kare ();
		Assert.Equal ("Tu as trouvé de l'argent ! +100", LanguageManager.Instance.GetTextValue ("iyi"));
		foreach (Text label in new [] { seviye.oyuniciparatext, seviye.failparatext, seviye.winparatext })
			Assert.Equal ("300", label.text);
		Assert.Same (seviye.myNewFont, seviye.winparatext.font);
	}

	[Fact]
	public void TheSavedChoiceBeatsTheDeviceAndAnUnknownDeviceLanguageLeavesTheLevelsLanguage ()
	{
		Seviye ();
		LanguageManager.Instance.ChangeLanguage ("it");
		MenuTests.Cihaz ("nl-NL");
		Assert.Equal ("Hai trovato dei soldi! +100", LanguageManager.Instance.GetTextValue ("iyi"));
		Seviye ();
		PlayerPrefs.SetInt ("DilKontol", 1);
		PlayerPrefs.SetInt ("DilSecimi", 2);
		MenuTests.Cihaz ("de-DE");
		Assert.Equal ("Para buldun! +100", LanguageManager.Instance.GetTextValue ("iyi"));
	}

	[Fact]
	public void RoadMoneyTakesAHundredOneTimeInThreeElseGivesItWithItsMessageAndClearsIt3sLater ()
	{
		// Seed 1 draws 1 (a loss), seed 0 draws 3 (a gain).
		foreach (var (seed, fark, mesaj, ses) in new [] { (1, -100, "kotu", "paracek"), (0, 100, "iyi", "paraal") }) {
			textmanager seviye = Seviye ();
			// Set after Seviye, whose scene load clears PlayerPrefs, and before the frame, so the
			// expected saved totals are 400 or 600.
			PlayerPrefs.SetInt ("Para", 500);
			Sahne.Kare ();
			Random.InitState (seed);
			Assert.Equal ("PlayOneShot " + ses + " 0.7\n", Sahne.Log (seviye.yoldanparalama));
			Assert.Equal (fark, textmanager.oyunicipara);
			Assert.Equal (500 + fark, PlayerPrefs.GetInt ("Para"));
			Assert.Equal (LanguageManager.Instance.GetTextValue (mesaj), seviye.iyimikotumutext.text);
			Assert.True (seviye.paraalmagorsel.activeSelf);
			Assert.Equal (1.5f, seviye.bgtext.transform.localScale.x);
			Assert.NotNull (seviye.GetComponent<iTween> ());
			// The counter runs from the old total to the new one over 0.6 s.
			Sahne.Kare (15);
			// 15 frames of 0.02 s make 0.3 s, half of the 0.6 s run from 0, so the label reads -50
			// or 50.
			Assert.Equal ((fark / 2).ToString (), seviye.oyuniciparatext.text);
			Sahne.Kare (1, 2.6f);
			Assert.Equal (fark.ToString (), seviye.oyuniciparatext.text);
			Assert.True (seviye.paraalmagorsel.activeSelf);
			// Elapsed time since the call is now 0.3 + 2.6 + 0.2 = 3.1 s, past three seconds, so
			// the message is expected empty and the visual hidden; at 2.9 s both still showed.
			Sahne.Kare (1, 0.2f);
			Assert.Equal ("", seviye.iyimikotumutext.text);
			Assert.False (seviye.paraalmagorsel.activeSelf);
		}
	}
}
