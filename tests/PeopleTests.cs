/*
 * Checks the people and enemies of level "1": dusmanhealth's death, healt's reactions to Run
 * messages and to Secim, Line and PlayerCar objects, the karakterdurdurma and karakterkapatma
 * zones, and a MoveCar held back by arabadurdurma. Nesne makes an object named and tagged alike at
 * a z position with a capsule collider, which is a trigger when tetik is set. Insan adds an
 * Animator and a healt whose karakter, RagDoll and para objects the tests watch.
 */
using UnityEngine;
using Xunit;

public class PeopleTests
{
	static GameObject Nesne (string tag, float z, bool tetik = false)
	{
		GameObject nesne = new GameObject (tag) { tag = tag };
		nesne.transform.position = new Vector3 (0, 0, z);
		nesne.AddComponent<CapsuleCollider> ().isTrigger = tetik;
		return nesne;
	}

	static healt Insan ()
	{
		healt insan = Nesne ("Enemy", 0).AddComponent<Animator> ().gameObject.AddComponent<healt> ();
		insan.karakter = new GameObject ("Isaret");
		insan.RagDoll = new GameObject ("RagDoll");
		insan.para = new GameObject ("Coin");
		return insan;
	}

	[Fact]
	public void DusmanOlunceSayilirSusarVeCesediUcSaniyeSonraKalkar ()
	{
		Sahne.Yukle ("1");
		dusmanhealth dusman = Nesne ("Dusman", 0).AddComponent<Animator> ().gameObject.AddComponent<dusmanhealth> ();
		dusman.MMIcon = dusman.gameObject.AddComponent<bl_MiniMapItem> ();
		Animator anim = dusman.GetComponent<Animator> ();
		Sahne.Kare ();
		// OlenSayisi is static and carries over from earlier tests, so only its rise by one is
		// checked.
		int olen = ArmyDeadManager.OlenSayisi;
		// Hit is set first so the test can see olum clear it.
		anim.SetBool ("Hit", true);
		dusman.SendMessage ("hityoket");
		dusman.olum ();
		Assert.Equal (olen + 1, ArmyDeadManager.OlenSayisi);
		Assert.False (dusman.GetComponent<CapsuleCollider> ().enabled);
		Assert.False (anim.GetBool ("Hit"));
		Assert.True (anim.GetBool ("Die"));
		Assert.False (dusman.MMIcon.OnMap);
		dusman.SendMessage ("olyoket");
		// 29 frames of 0.1 s after olyoket make 2.9 s and the body remains; two more reach 3.1 s
		// and it is expected to be destroyed.
		Sahne.Kare (29, 0.1f);
		Assert.True (dusman != null);
		Sahne.Kare (2, 0.1f);
		Assert.True (dusman == null);
	}

	[Fact]
	public void InsanVuruluncaKacarSecimdeGorunurCizgideDonerArabaylaOlur ()
	{
		Sahne.Yukle ("1");
		// dur is static, so it is cleared here in case an earlier test left it set.
		karakterdurdurma.dur = false;
		healt insan = Insan ();
		Animator anim = insan.GetComponent<Animator> ();
		GameObject secim = Nesne ("Secim", 0, true);
		Sahne.Kare ();
		Assert.True (insan.karakter.activeSelf);
		Assert.True (anim.GetBool ("Walk"));
		// A Run message with 2 is expected to leave Run off; with 1 it turns on.
		insan.SendMessage ("Run", 2);
		Assert.False (anim.GetBool ("Run"));
		insan.SendMessage ("Run", 1);
		Assert.True (anim.GetBool ("Run"));
		// Secim moved to z 9, away from the person at the origin, is expected to hide karakter and
		// stop the run.
		secim.transform.position = new Vector3 (0, 0, 9);
		Sahne.Kare ();
		Assert.False (insan.karakter.activeSelf);
		Assert.False (anim.GetBool ("Run"));
		insan.transform.position = new Vector3 (0, 0, 5);
		Nesne ("Line", 5);
		Sahne.Kare ();
		// The Line at the person's z of 5 is expected to send the person back to the origin.
		Assert.Equal (Vector3.zero, insan.transform.position);
		Nesne ("PlayerCar", 0);
		Sahne.Kare ();
		Assert.True (insan == null);
		Assert.Contains (Engine.objects, o => o.name == "RagDoll(Clone)");
		Assert.Contains (Engine.objects, o => o.name == "Coin(Clone)");
	}

	[Fact]
	public void DurdurmaBolgesiInsaniDurdururKapatmaBolgesiKarakteriGosterir ()
	{
		Sahne.Yukle ("1");
		// Made first, so the zone is told before the person and the person's own check holds it.
		karakterdurdurma durdurma = Nesne ("Untagged", 5, true).AddComponent<karakterdurdurma> ();
		GameObject oyuncu = Nesne ("Player", 20);
		healt insan = Insan ();
		durdurma.animatorobj = insan.gameObject;
		Animator anim = insan.GetComponent<Animator> ();
		GameObject secim = Nesne ("Secim", 0, true);
		karakterkapatma kapatma = Nesne ("Untagged", -9, true).AddComponent<karakterkapatma> ();
		kapatma.animator = kapatma.gameObject.AddComponent<Animator> ().gameObject;
		kapatma.karakter = new GameObject ("Karakter");
		Sahne.Kare ();
		Assert.True (anim.GetBool ("Walk"));
		Assert.False (kapatma.karakter.activeSelf);
		oyuncu.transform.position = new Vector3 (0, 0, 5);
		Sahne.Kare (2);
		Assert.True (karakterdurdurma.dur);
		Assert.False (anim.GetBool ("Walk"));
		oyuncu.transform.position = new Vector3 (0, 0, 20);
		Sahne.Kare ();
		Assert.False (karakterdurdurma.dur);
		Assert.True (anim.GetBool ("Walk"));
		Animator yurur = kapatma.GetComponent<Animator> ();
		// Run is set by hand so the test can see the kapatma zone clear it when Secim enters.
		yurur.SetBool ("Run", true);
		secim.transform.position = new Vector3 (0, 0, -9);
		Sahne.Kare ();
		Assert.True (kapatma.karakter.activeSelf);
		Assert.True (yurur.GetBool ("Walk"));
		Assert.False (yurur.GetBool ("Run"));
		secim.transform.position = new Vector3 (0, 0, -20);
		Sahne.Kare ();
		Assert.False (kapatma.karakter.activeSelf);
		Assert.False (yurur.GetBool ("Walk"));
	}

	[Fact]
	public void ArabaOnundekiOyuncudaSesleDururYolAcilincaSurer ()
	{
		Sahne.Yukle ("1");
		MoveCar araba = Sahne.Ekle<MoveCar> ("Araba");
		GameObject on = Nesne ("Untagged", 2, true);
		on.transform.parent = araba.transform;
		on.AddComponent<arabadurdurma> ().impact = new AudioClip { name = "carpma" };
		GameObject oyuncu = Nesne ("Player", 6);
		string log = Sahne.Log (() => Sahne.Kare (10, 0.1f));
		// Moving 0.8 a frame, the front zone reaches the player with the car at 3.2.
		Assert.Equal (3.2f, araba.transform.position.z, 3);
		Assert.True (arabadurdurma.dur);
		// The car sits stopped for the last six frames, yet the log is expected to hold only one
		// impact line.
		Assert.Equal ("PlayOneShot carpma " + 0.7f, log.Trim ());
		oyuncu.transform.position = new Vector3 (0, 0, 50);
		Sahne.Kare (1, 0.1f);
		// Once the player moves off, one 0.1 s frame moves the car 0.8 again, from 3.2 to 4.
		Assert.Equal (4f, araba.transform.position.z, 3);
	}
}
