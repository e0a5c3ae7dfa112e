/*
 * Tests of the level scripts: a level wins once its enemy has died as many times as it asks, pays
 * 1000 coins once and unlocks the next level; runners flee when shooting starts, on the first
 * death or when the player comes; some levels win by touch; and the bomb must be held for its full
 * time. Kur builds each level by reflection so one helper serves every level type, and Nesne makes
 * tagged objects with the colliders the triggers need.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
	// The level's script with its labels and its characters (animator, waypoint mover), and an
	// enemy to kill.
	static dynamic Kur (string tur, out dusmanhealth dusman)
	{
		// The level type is found by name in the assembly holding Bolum1, so one helper builds
		// Bolum1 to Bolum17 and ArmyDeadManager; the result is dynamic so tests read fields such
		// as win and sonucpara without naming the type.
		Component bolum = new GameObject (tur).AddComponent (typeof (Bolum1).Assembly.GetType (tur));
		// GetFields with no flags lists only public fields; each Text field gets a new label and
		// each GameObject field a new object with a WaypointMover and an Animator, named after the
		// field.
		foreach (var field in bolum.GetType ().GetFields ())
			if (field.FieldType == typeof (Text))
				field.SetValue (bolum, new GameObject (field.Name).AddComponent<Text> ());
			else if (field.FieldType == typeof (GameObject))
				field.SetValue (bolum, new GameObject (field.Name).AddComponent<WaypointMover> ().gameObject.AddComponent<Animator> ().gameObject);
		// The enemy is named and tagged Dusman at z 0, with a collider, an Animator and the
		// minimap item that dusmanhealth is given.
		dusman = Nesne ("Dusman", 0).AddComponent<Animator> ().gameObject.AddComponent<dusmanhealth> ();
		dusman.MMIcon = dusman.gameObject.AddComponent<bl_MiniMapItem> ();
		return bolum;
	}

	static GameObject Nesne (string tag, float z)
	{
		// Name and tag are the same string; the capsule collider lets the level's and the bomb's
		// triggers meet the object.
		GameObject nesne = new GameObject (tag) { tag = tag };
		nesne.transform.position = new Vector3 (0, 0, z);
		nesne.AddComponent<CapsuleCollider> ();
		return nesne;
	}

	[Fact]
	public void SayiTutuncaKazanirSonrakiniAcarVeBinOder ()
	{
		// Deaths each of Bolum1 to Bolum17 needs, in order: sayi[m - 1] for level m.
		int[] sayi = { 3, 3, 1, 1, 1, 2, 3, 3, 3, 6, 3, 5, 1, 2, 4, 1, 6 };
		// Static in-game coins: the label must read 250 + 1000 = 1250 after each win.
		textmanager.oyunicipara = 250;
		// Bolum1-Bolum17, then ArmyDeadManager at two kills in scenes "antiroll-test" and "1"-"17".
		for (int n = 1; n < 36; n++) {
			// n 1 to 17 gives level n in scene n; n 18 to 35 gives m 0 to 17, an ArmyDeadManager
			// in scene antiroll-test for m 0 and in scene m otherwise.
			bool ordu = n > 17;
			int m = ordu ? n - 18 : n;
			Sahne.Yukle (m == 0 ? "antiroll-test" : "" + m);
			dynamic bolum = Kur (ordu ? "ArmyDeadManager" : "Bolum" + m, out dusmanhealth dusman);
			if (ordu) {
				// Two kills win the army, and its win panel starts hidden so the check below sees
				// it turn on.
				bolum.OlumSayisi = 2;
				bolum.win.SetActive (false);
			}
			Sahne.Kare ();
			// Bolum3's static bomb flag is set after the first frame; the bomb test below shows
			// Bolum3 needs it besides its death.
			Bolum3.bomb = true;
			// One kill short: for Bolum10, sayi[9] = 6, so i runs 6 down to 2, five kills and no
			// win; the sixth follows below.
			for (int i = ordu ? 2 : sayi[m - 1]; i > 1; i--)
				dusman.olum ();
			Sahne.Kare ();
			Assert.False (bolum.win.activeSelf);
			dusman.olum ();
			Sahne.Kare (2);
			Assert.True (bolum.win.activeSelf);
			// Each round expects exactly 1000 in Para, not a running sum over the levels.
			Assert.Equal (1000, PlayerPrefs.GetInt ("Para"));
			Assert.Equal ("1250", bolum.sonucpara.text);
			// The next level's key is set, Level2 for the army in antiroll-test; after Bolum17 no
			// next key is checked.
			if (ordu || m < 17)
				Assert.Equal (1, PlayerPrefs.GetInt ("Level" + (m == 0 ? 2 : m + 1)));
		}
	}

	[Fact]
	public void OdulBirKezOdenirSayiTamTutmaliBilinmeyenSahneKazanmaz ()
	{
		Sahne.Yukle ("10");
		Kur ("Bolum10", out dusmanhealth dusman);
		PlayerPrefs.SetInt ("Para", 500);
		Sahne.Kare ();
		for (int i = 0; i < 6; i++)
			dusman.olum ();
		// Six kills over three frames must pay once: 500 + 1000 = 1500, with Bolum10's static
		// death count back at 0.
		Sahne.Kare (3);
		Assert.Equal (1500, PlayerPrefs.GetInt ("Para"));
		Assert.Equal (0, Bolum10.dead);
		foreach (string sahne in new [] { "5", "Menu" }) {
			Sahne.Yukle (sahne);
			dynamic ordu = Kur ("ArmyDeadManager", out dusman);
			ordu.OlumSayisi = 2;
			Sahne.Kare ();
			// Reached twice, then passed by three kills in one frame without matching it.
			int para = 0;
			foreach (int olum in new [] { 2, 2, 3 }) {
				for (int i = 0; i < olum; i++)
					dusman.olum ();
				Sahne.Kare (3);
				// Starting from 0, not the 1500 above: in scene 5 the army pays 1000 each time the
				// count is exactly 2, giving 1000, 2000, 2000; in Menu it pays nothing.
				para += sahne == "5" && olum == 2 ? 1000 : 0;
				Assert.Equal (para, PlayerPrefs.GetInt ("Para"));
			}
		}
	}

	[Fact]
	public void Bolum1SilahsizlarAtesEdilinceKacar ()
	{
		Sahne.Yukle ("1");
		Bolum1 bolum = Kur ("Bolum1", out _);
		// Three frames with no shot fired: the unarmed runners' movers stay off.
		Sahne.Kare (3);
		GameObject[] silahsizlar = { bolum.silahsiz1, bolum.silahsiz2 };
		foreach (GameObject silahsiz in silahsizlar)
			Assert.False (((MonoBehaviour)silahsiz.GetComponent ("WaypointMover")).enabled);
		// The armed man's Ates flag starts the runners: movers on and Run set.
		bolum.silahli.GetComponent<Animator> ().SetBool ("Ates", true);
		Sahne.Kare ();
		foreach (GameObject silahsiz in silahsizlar) {
			Assert.True (((MonoBehaviour)silahsiz.GetComponent ("WaypointMover")).enabled);
			Assert.True (silahsiz.GetComponent<Animator> ().GetBool ("Run"));
		}
		// A dead one is skipped.
		Object.Destroy (bolum.silahsiz1);
		// Two more frames must run without error with silahsiz1 gone.
		Sahne.Kare (2);
	}

	[Fact]
	public void CocuklarIlkOlumdeYaDaOyuncuGelinceKacar ()
	{
		foreach (string tur in new [] { "Bolum2", "Bolum7", "Bolum15" }) {
			Sahne.Yukle (tur);
			Component bolum = Kur (tur, out dusmanhealth dusman);
			// A trigger on the level object: Bolum7 and Bolum15 react when the player reaches it.
			bolum.gameObject.AddComponent<CapsuleCollider> ().isTrigger = true;
			// Bolum7 looks for the PlayerCar tag, the others for Player; z 9 keeps the player off
			// the trigger at first.
			GameObject oyuncu = Nesne (tur == "Bolum7" ? "PlayerCar" : "Player", 9);
			Sahne.Kare (2);
			// The children are the public fields whose names start with cocuk.
			GameObject[] cocuklar = bolum.GetType ().GetFields ().Where (f => f.Name.StartsWith ("cocuk")).Select (f => (GameObject)f.GetValue (bolum)).ToArray ();
			// Bolum2 leaves the movers as they are; Bolum7 and Bolum15 hold them until the player comes.
			Assert.All (cocuklar, c => Assert.Equal (tur == "Bolum2", ((MonoBehaviour)c.GetComponent ("WaypointMover")).enabled));
			Assert.All (cocuklar, c => Assert.False (c.GetComponent<Animator> ().GetBool ("Run")));
			// Bolum2 starts the children at its first death, the others when the player moves to
			// the origin.
			if (tur == "Bolum2")
				dusman.olum ();
			else
				oyuncu.transform.position = Vector3.zero;
			Sahne.Kare ();
			Assert.All (cocuklar, c => Assert.True (((MonoBehaviour)c.GetComponent ("WaypointMover")).enabled));
			Assert.All (cocuklar, c => Assert.True (c.GetComponent<Animator> ().GetBool ("Run")));
		}
	}

	[Fact]
	public void Bolum8ve11DokununcaParasizKazanilir ()
	{
		foreach (string tur in new [] { "Bolum8", "Bolum11" }) {
			Sahne.Yukle (tur);
			dynamic bolum = Kur (tur, out _);
			((Component)bolum).gameObject.AddComponent<CapsuleCollider> ();
			GameObject oyuncu = Nesne (tur == "Bolum8" ? "Player" : "PlayerCar", 9);
			Sahne.Kare ();
			Assert.False (bolum.win.activeSelf);
			oyuncu.transform.position = Vector3.zero;
			Sahne.Kare ();
			Assert.True (bolum.win.activeSelf);
			// A touch win sets Level9 or Level12 but leaves Para at 0.
			Assert.Equal (1, PlayerPrefs.GetInt (tur == "Bolum8" ? "Level9" : "Level12"));
			Assert.Equal (0, PlayerPrefs.GetInt ("Para"));
		}
	}

	[Fact]
	public void BombaOnSaniyeKalincaCozulurCikincaSifirlanirBolum3OlumVeBombaylaKazanilir ()
	{
		Sahne.Yukle ("3");
		dynamic bolum = Kur ("Bolum3", out dusmanhealth dusman);
		// Bomb and player both stand at z 9, so the player is at the bomb from the first frame;
		// the bomb's collider is made a trigger.
		Bomb bomba = Nesne ("Untagged", 9).AddComponent<Bomb> ();
		bomba.GetComponent<CapsuleCollider> ().isTrigger = true;
		bomba.fill = new GameObject ("Dolum").AddComponent<Image> ();
		bomba.imhatexti = new GameObject ("ImhaTexti");
		GameObject oyuncu = Nesne ("Player", 9);
		Sahne.Kare ();
		dusman.olum ();
		// 50 frames of 0.1 s: 5 s at the bomb, and its text is shown.
		Sahne.Kare (50, 0.1f);
		Assert.True (bomba.imhatexti.activeSelf);
		// Stepping away to z 20 resets the fill to 0 and hides the text.
		oyuncu.transform.position = new Vector3 (0, 0, 20);
		Sahne.Kare ();
		Assert.Equal (0, bomba.fill.fillAmount);
		Assert.False (bomba.imhatexti.activeSelf);
		oyuncu.transform.position = new Vector3 (0, 0, 9);
		// Back at the bomb, 95 frames make 9.5 s counted again from 0: not enough, no win.
		Sahne.Kare (95, 0.1f);
		Assert.True (bomba != null);
		Assert.False (bolum.win.activeSelf);
		// 10 more frames make 10.5 s: the bomb is destroyed, the text hidden, and Bolum3 wins with
		// Level4 and 1000 coins.
		Sahne.Kare (10, 0.1f);
		Assert.True (bomba == null);
		// The C# reference still reaches the destroyed bomb's fields, so its text can be checked.
		Assert.False (bomba.imhatexti.activeSelf);
		Assert.True (bolum.win.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("Level4"));
		Assert.Equal (1000, PlayerPrefs.GetInt ("Para"));
	}
}
