/*
 * Checks TPSA_WeaponController in level "4": the weapon chosen from SilahKac, ray, physics and
 * trajectory shots, reloading, switching and owning weapons, aiming and melee. Oyuncu builds the
 * player and its camera. Each test then sets fields, calls the controller's public methods between
 * frames and reads the outcome from the weapon configs, the player controller, the clones in
 * Engine.objects, the captured console and GUI.draws. Weapon ids run from 1, so id n is Weapons[n
 * - 1].
 */
using UnityEngine;
using Xunit;

public class WeaponTests
{
	[Fact]
	public void SilahKacSelectsAndShowsItsWeapon ()
	{
		// The slot that SilahKac 0 to 6 selects; 6 names none.
		int[] slot = { 0, 0, 2, 1, 3, 4, -1 };
		for (int kac = 0; kac < slot.Length; kac++) {
			// A new player for each value, since Oyuncu's scene load clears PlayerPrefs; SilahKac
			// is then set and read on the next frame.
			TPSA_WeaponController wc = Oyuncu (5);
			PlayerPrefs.SetInt ("SilahKac", kac);
			Sahne.Kare ();
			for (int i = 0; i < 5; i++)
				Assert.Equal (i == slot[kac], wc.Weapons[i].WeaponGM.activeSelf);
			// The player's WeaponId is expected to be the slot plus one, which is the shown
			// weapon's id, and 0 when SilahKac 6 shows none.
			Assert.Equal (slot[kac] + 1, wc.PController.WeaponId);
			Assert.Same (slot[kac] < 0 ? null : wc.Weapons[slot[kac]].LeftHandIK, wc.PController.IKArmSolverLeft.Target);
		}
	}

	[Fact]
	public void ShootingSpendsABulletWithFlashCasingAndSound ()
	{
		TPSA_WeaponController wc = Oyuncu ();
		TPSA_WeaponConfig silah = wc.Weapons[0];
		silah.ShootSound = new AudioClip { name = "Ates" };
		silah.MuzzleFlash = new GameObject ("Alev");
		silah.Capsule = new GameObject ("Kovan");
		silah.Capsule.AddComponent<Rigidbody> ();
		Sahne.Kare ();
		Assert.Contains ("PlayOneShot Ates 0.5", Sahne.Log (wc.WhileShooting));
		Assert.Equal (29, silah.BulletsLeft);
		Assert.Same (silah.MuzzleFlashPosition, Engine.objects.Find (o => o.name == "Alev(Clone)").transform.parent);
		// The casing clone is expected to be thrown toward +x, and the crosshair to grow after the
		// shot.
		Assert.True (Engine.objects.Find (o => o.name == "Kovan(Clone)").GetComponent<Rigidbody> ().velocity.x > 0);
		Assert.True (wc.crosshairCurretSize > 0);
	}

	[Fact]
	public void EmptyMagazineOnlyClicksAtMostOnceASecond ()
	{
		TPSA_WeaponController wc = Oyuncu ();
		TPSA_WeaponConfig silah = wc.Weapons[0];
		silah.BulletsLeft = 0;
		silah.ShootSound = new AudioClip { name = "Ates" };
		silah.NoBulletsSound = new AudioClip { name = "Bos" };
		Sahne.Kare ();
		Assert.Equal ("PlayOneShot Bos 0.5", Sahne.Log (() => { wc.WhileShooting (); wc.WhileShooting (); }).Trim ());
		// 45 frames of 0.02 s make 0.9 s since the click, under a second, so the next call is
		// silent.
		Sahne.Kare (45);
		Assert.Empty (Sahne.Log (wc.WhileShooting));
		// Six more frames bring the time to 1.02 s, and the click plays again without the bullet
		// count going below 0.
		Sahne.Kare (6);
		Assert.Equal ("PlayOneShot Bos 0.5", Sahne.Log (wc.WhileShooting).Trim ());
		Assert.Equal (0, silah.BulletsLeft);
	}

	[Fact]
	public void RaycastHitOnDusmanBleedsSparksSoundsAndPushes ()
	{
		TPSA_WeaponController wc = Oyuncu ();
		TPSA_HitParticle parcacik = Sahne.Ekle<TPSA_HitParticle> ("HitParticle");
		parcacik.Tags = new [] { "Dusman" };
		parcacik.Particles = new [] { new GameObject ("Kivilcim") };
		TPSA_Sounds sesler = Sahne.Ekle<TPSA_Sounds> ("Sounds");
		sesler.HitTags = new [] { "Dusman" };
		sesler.HitAudios = new [] { new AudioClip { name = "Vurus" } };
		GameObject dusman = new GameObject ("Dusman") { tag = "Dusman" };
		// The camera looks along +z from the origin, so the shot's ray meets the enemy at z 5.
		dusman.transform.position = new Vector3 (0, 0, 5);
		Animator anim = dusman.AddComponent<Animator> ();
		dusman.AddComponent<CapsuleCollider> ();
		Rigidbody govde = dusman.AddComponent<Rigidbody> ();
		dusmanhealth saglik = dusman.AddComponent<dusmanhealth> ();
		Sahne.Kare ();
		Assert.Contains ("PlayOneShot Vurus 1", Sahne.Log (wc.WhileShooting));
		Assert.Equal (6, saglik.can);
		Assert.True (anim.GetBool ("Hit"));
		// The kan object from Oyuncu is expected to be cloned at the enemy's position, and the
		// spark to be parented to the enemy.
		Assert.Equal (dusman.transform.position, Engine.objects.Find (o => o.name == "Kan(Clone)").transform.position);
		Assert.Same (dusman.transform, Engine.objects.Find (o => o.name == "Kivilcim(Clone)").transform.parent);
		// The push is along +z, the direction of the shot.
		Assert.True (govde.velocity.z > 0);
	}

	[Fact]
	public void EachTagTakesItsHitsThenDies ()
	{
		TPSA_WeaponController wc = Oyuncu ();
		// One behind another on the line of fire; the next is hit once the one before is gone.
		GameObject adam = new GameObject ("Adam") { tag = "Enemy" };
		adam.transform.position = new Vector3 (0, 0, 2);
		adam.AddComponent<Collider> ();
		Animator kosu = adam.AddComponent<Animator> ();
		healt insan = adam.AddComponent<healt> ();
		insan.karakter = new GameObject ("Karakter");
		insan.RagDoll = new GameObject ("RagDoll");
		insan.para = new GameObject ("Para");
		GameObject dusman = new GameObject ("Dusman") { tag = "Dusman" };
		dusman.transform.position = new Vector3 (0, 0, 4);
		Animator anim = dusman.AddComponent<Animator> ();
		CapsuleCollider govde = dusman.AddComponent<CapsuleCollider> ();
		dusmanhealth saglik = dusman.AddComponent<dusmanhealth> ();
		saglik.MMIcon = dusman.AddComponent<bl_MiniMapItem> ();
		MoveCar araba = new GameObject ("Araba") { tag = "Car" }.AddComponent<MoveCar> ();
		araba.transform.position = new Vector3 (0, 0, 6);
		araba.gameObject.AddComponent<Collider> ();
		GameObject rehine = new GameObject ("Rehine") { tag = "Rehine" };
		rehine.transform.position = new Vector3 (0, 0, 20);
		rehine.AddComponent<Collider> ();
		Sahne.Kare ();
		// Each shot is followed by one frame, so the next shot sees any death or removal caused by
		// the one before.
		void Ates (int kez)
		{
			for (int i = 0; i < kez; i++) {
				wc.WhileShooting ();
				Sahne.Kare ();
			}
		}
		// By the counts below, the Enemy takes 2 shots, the Dusman 5, the Car 4 and the Rehine 1,
		// which makes 12 in all.
		Ates (1);
		Assert.True (kosu.GetBool ("Run"));
		Ates (1);
		Assert.True (adam == null);
		Assert.True (Engine.objects.Exists (o => o.name == "RagDoll(Clone)"));
		Assert.True (Engine.objects.Exists (o => o.name == "Para(Clone)"));
		Ates (4);
		Assert.True (govde.enabled);
		Ates (1);
		Assert.False (govde.enabled);
		Assert.True (anim.GetBool ("Die"));
		Assert.False (saglik.MMIcon.OnMap);
		Ates (3);
		// arabacan reaches 0 on the third hit, but the car is removed only on the fourth.
		Assert.Equal (0, araba.arabacan);
		Ates (1);
		Assert.True (araba == null);
		Ates (1);
		// Hitting the Rehine is expected to drop the player's Health to 0.
		Assert.Equal (0f, wc.PController.Health);
	}

	[Fact]
	public void PhysicsShotIsPushedEachStepAndTrajectoryShotLaunched ()
	{
		TPSA_WeaponController wc = Oyuncu ();
		TPSA_WeaponConfig silah = wc.Weapons[0];
		silah.FireType = TPSA_FireType.Type.Physics;
		silah.PhysicsFireObject = new GameObject ("Mermi");
		// The prefab is kinematic and a trigger; its clone is expected to be neither.
		silah.PhysicsFireObject.AddComponent<Rigidbody> ().isKinematic = true;
		silah.PhysicsFireObject.AddComponent<Collider> ().isTrigger = true;
		silah.PhysicsFireObject.AddComponent<TPSA_PhysicsFireObject> ();
		silah.PhysicsFireObjectPosition = silah.Weapon;
		Sahne.Kare ();
		wc.WhileShooting ();
		GameObject mermi = Engine.objects.Find (o => o.name == "Mermi(Clone)");
		Rigidbody rb = mermi.GetComponent<Rigidbody> ();
		Assert.False (rb.isKinematic || mermi.GetComponent<Collider> ().isTrigger);
		Assert.Equal (50f, mermi.GetComponent<TPSA_PhysicsFireObject> ().DamageInformation.Power);
		Sahne.Kare ();
		float hiz = rb.velocity.z;
		Sahne.Kare ();
		// The z velocity is positive and larger a frame later, so the clone is pushed on each
		// step, not only launched.
		Assert.True (rb.velocity.z > hiz && hiz > 0);
		silah.FireType = TPSA_FireType.Type.Trajectory;
		wc.WhileShooting ();
		// FindLast picks the trajectory shot's clone, since the earlier physics clone is still
		// listed.
		Assert.Equal (new Vector3 (0, 0, 50), Engine.objects.FindLast (o => o.name == "Mermi(Clone)").GetComponent<Rigidbody> ().velocity);
	}

	[Fact]
	public void ReloadUsesABulletBoxAndRefills ()
	{
		TPSA_WeaponController wc = Oyuncu ();
		// The box has Id 1, the id Oyuncu gives Weapons[0], and a Qtd of 2; a reload is expected
		// to leave a Qtd of 1 and refill the weapon to its MaxBullets of 30.
		TPSA_InventoryItem kutu = new TPSA_InventoryItem { Name = "Kutu", Id = 1, Qtd = 2, Type = TPSA_Object.Type.BulletBox };
		wc.PController.PInventory.Items.Add (kutu);
		wc.Weapons[0].BulletsLeft = 5;
		Sahne.Kare ();
		wc.WhileReloading ();
		Sahne.Kare ();
		Assert.Equal (30, wc.Weapons[0].BulletsLeft);
		Assert.Equal (1, kutu.Qtd);
		Assert.Equal (1, wc.Weapons[0].BulletBoxCount);
	}

	[Fact]
	public void ReloadWithoutABoxChangesNothingAndTheIdOverloadNeedsNone ()
	{
		TPSA_WeaponController wc = Oyuncu (2);
		wc.Weapons[0].BulletsLeft = 5;
		wc.Weapons[1].BulletsLeft = 5;
		wc.Weapons[1].HasWeapon = false;
		Sahne.Kare ();
		wc.WhileReloading ();
		Assert.Equal (5, wc.Weapons[0].BulletsLeft);
		// Even with this box, which sets only Id and Type, WhileReloading is expected to leave 5
		// bullets.
		wc.PController.PInventory.Items.Add (new TPSA_InventoryItem { Id = 1, Type = TPSA_Object.Type.BulletBox });
		Sahne.Kare ();
		wc.WhileReloading ();
		Assert.Equal (5, wc.Weapons[0].BulletsLeft);
		// Weapons[1] is not owned, so UseBulletBox(2) is expected to fail and leave it at 5;
		// UseBulletBox(1) refills Weapons[0] to 30 all the same.
		Assert.False (wc.UseBulletBox (2));
		Assert.Equal (5, wc.Weapons[1].BulletsLeft);
		Assert.True (wc.UseBulletBox (1));
		Assert.Equal (30, wc.Weapons[0].BulletsLeft);
	}

	[Fact]
	public void SwitchingPickingUpAndDroppingWeapons ()
	{
		TPSA_WeaponController wc = Oyuncu (3);
		wc.Weapons[1].HasWeapon = false;
		wc.Weapons[2].BulletType = TPSA_BulletType.Type.Sniper;
		Sahne.Kare ();
		// Stepping forward from Weapons[0] skips the unowned Weapons[1] and lands on Weapons[2].
		wc.SelectNextWeapon ();
		Assert.Same (wc.Weapons[2], wc.CurrentSelectedWeapon);
		Assert.False (wc.Weapons[0].WeaponGM.activeSelf);
		wc.SelectPrevWeapon ();
		Assert.Same (wc.Weapons[0], wc.CurrentSelectedWeapon);
		// PickUpWeapon takes the id 2, returns Weapons[1], shows it and sets WeaponId to 2; after
		// that all three weapons count as owned.
		Assert.Same (wc.Weapons[1], wc.PickUpWeapon (2));
		Assert.True (wc.Weapons[1].WeaponGM.activeSelf);
		Assert.Equal (2, wc.PController.WeaponId);
		Assert.Equal (3, wc.HowManyWeaponsPlayerHas ());
		wc.DropWeapon (2);
		Assert.False (wc.HasWeaponId (2));
		// SelectWeaponByIndex takes an array index, so 2 means Weapons[2], while SelectWeapon(1)
		// below takes an id and means Weapons[0].
		wc.SelectWeaponByIndex (2);
		Assert.False (wc.Weapons[1].WeaponGM.activeSelf);
		Assert.True (wc.Weapons[2].WeaponGM.activeSelf);
		wc.SelectWeapon (1);
		Assert.Same (wc.Weapons[0], wc.CurrentSelectedWeapon);
		Assert.Same (wc.Weapons[2], wc.SelectWeaponByType (TPSA_BulletType.Type.Sniper));
		Assert.Same (wc.Weapons[2], wc.GetWeaponById (3));
		// At a full 30 bullets no reload is needed; one shot leaves 29 and makes it true.
		Assert.False (wc.HasWeaponIdAndNeedsToReload (1));
		wc.WhileShooting ();
		Assert.True (wc.HasWeaponIdAndNeedsToReload (1));
	}

	[Fact]
	public void CyclingPassesThroughEmptyHandsAtBothEnds ()
	{
		TPSA_WeaponController wc = Oyuncu (2);
		Sahne.Kare ();
		// From Weapons[0], two steps forward pass Weapons[1] to empty hands, with WeaponId 0 and
		// Weapons[1] hidden; one more step wraps round to Weapons[0].
		wc.SelectNextWeapon ();
		wc.SelectNextWeapon ();
		Assert.Null (wc.CurrentSelectedWeapon);
		Assert.False (wc.Weapons[1].WeaponGM.activeSelf);
		Assert.Equal (0, wc.PController.WeaponId);
		wc.SelectNextWeapon ();
		Assert.Same (wc.Weapons[0], wc.CurrentSelectedWeapon);
		wc.SelectPrevWeapon ();
		Assert.Null (wc.CurrentSelectedWeapon);
		Assert.False (wc.Weapons[0].WeaponGM.activeSelf);
		wc.SelectPrevWeapon ();
		Assert.Same (wc.Weapons[1], wc.CurrentSelectedWeapon);
		Assert.True (wc.Weapons[1].WeaponGM.activeSelf);
	}

	[Fact]
	public void AimingShrinksTheCrosshairAndScopesZoom ()
	{
		TPSA_WeaponController wc = Oyuncu (2);
		Camera kamera = wc.PController.PCamera.CameraObject;
		kamera.fieldOfView = 45;
		wc.Crosshair = new Texture ();
		wc.ScopeTexture = new Texture ();
		wc.Weapons[1].UseScope = true;
		Sahne.Kare ();
		wc.crosshairCurretSize = 120;
		wc.PController.IsAimed = true;
		Sahne.Kare (5);
		// After five aimed frames the size must have dropped below 120 while staying at or above
		// 80.
		Assert.InRange (wc.crosshairCurretSize, 80f, 119f);
		// Assert.Single after several frames relies on GUI.draws holding only the last frame's
		// draws: here one crosshair, as wide as the current size, at half alpha.
		var (yer, resim, renk) = Assert.Single (GUI.draws);
		Assert.Same (wc.Crosshair, resim);
		Assert.Equal (wc.crosshairCurretSize, yer.width);
		Assert.Equal (0.5f, renk.a);
		wc.SelectWeapon (2);
		Sahne.Kare ();
		// Weapons[1] has UseScope, so selecting id 2 while aimed narrows the field of view from 45
		// to 8 and draws only the scope texture.
		Assert.Equal (8f, kamera.fieldOfView);
		Assert.Same (wc.ScopeTexture, Assert.Single (GUI.draws).image);
		wc.PController.IsAimed = false;
		Sahne.Kare ();
		Assert.Equal (45f, kamera.fieldOfView);
		Assert.Empty (GUI.draws);
	}

	[Fact]
	public void AimingMeasuresTheDistanceToATaggedTarget ()
	{
		TPSA_WeaponController wc = Oyuncu ();
		wc.PController.IsAimed = true;
		GameObject hedef = new GameObject ("Hedef") { tag = "Dusman" };
		hedef.AddComponent<Collider> ();
		hedef.transform.position = new Vector3 (0, 0, 2);
		Sahne.Kare ();
		// The ray meets the target's sphere of radius 0.5 at its near side.
		Assert.Equal (1.5f, wc.DistanceToTarget);
		Assert.True (wc.ReachMinimumDistance);
		hedef.tag = "Untagged";
		Sahne.Kare ();
		// Once untagged, the target still sets the distance, but ReachMinimumDistance is expected
		// to be off.
		Assert.Equal (1.5f, wc.DistanceToTarget);
		Assert.False (wc.ReachMinimumDistance);
		hedef.tag = "Dusman";
		hedef.transform.position = new Vector3 (0, 0, 5);
		Sahne.Kare ();
		// At z 5 the near side is 5 - 0.5 = 4.5 away, and the flag is off even though the tag
		// matches.
		Assert.Equal (4.5f, wc.DistanceToTarget);
		Assert.False (wc.ReachMinimumDistance);
		hedef.SetActive (false);
		Sahne.Kare ();
		Assert.Equal (800f, wc.DistanceToTarget);
	}

	[Fact]
	public void MeleeAttackMakesTheHitParticleOnTheObjectStruck ()
	{
		TPSA_WeaponController wc = Oyuncu ();
		TPSA_HitParticle parcacik = Sahne.Ekle<TPSA_HitParticle> ("HitParticle");
		parcacik.Tags = new [] { "Dusman" };
		parcacik.Particles = new [] { new GameObject ("Kivilcim") };
		GameObject hedef = new GameObject ("Hedef") { tag = "Dusman" };
		hedef.AddComponent<Collider> ();
		hedef.transform.position = new Vector3 (0, 0, 1);
		Sahne.Kare ();
		// A ray from the origin along +z with a reach of 2 meets the target at z 1, and
		// MeleeAttack is passed that hit along with the object.
		Physics.Raycast (new Ray (Vector3.zero, Vector3.forward), out RaycastHit hit, 2);
		wc.MeleeAttack (hedef, hit);
		Assert.Same (hedef.transform, Engine.objects.Find (o => o.name == "Kivilcim(Clone)").transform.parent);
	}

	// The player as a level scene builds it, with a camera looking along +z from where the player
	// stands and a hidden weapon object for each slot, all owned.
	TPSA_WeaponController Oyuncu (int silahlar = 1)
	{
		Sahne.Yukle ("4");
		GameObject kamera = new GameObject ("Main Camera") { tag = "MainCamera" };
		GameObject oyuncu = new GameObject ("Player") { tag = "Player" };
		TPSA_PlayerController pc = oyuncu.AddComponent<TPSA_PlayerController> ();
		pc.PCamera = new TPSA_PlayerCamera { MCamera = kamera, CameraObject = kamera.AddComponent<Camera> () };
		pc.AimController.Character = oyuncu.transform;
		TPSA_WeaponController wc = oyuncu.AddComponent<TPSA_WeaponController> ();
		wc.PController = pc;
		// -1 as a layer mask sets every bit, so no layer is filtered out of the controller's rays.
		wc.ValidLayers = -1;
		wc.kan = new GameObject ("Kan");
		wc.Weapons = new TPSA_WeaponConfig[silahlar];
		for (int i = 0; i < silahlar; i++) {
			GameObject silah = new GameObject ("Silah" + i);
			// Each weapon object starts hidden, so a test can see which one the controller shows.
			silah.SetActive (false);
			// Ids start at 1, and each weapon has 30 of 30 bullets and a Power of 50; these are
			// the 30, 29 and 50 values the tests check.
			wc.Weapons[i] = new TPSA_WeaponConfig {
				WeaponId = i + 1, HasWeapon = true, WeaponGM = silah, Weapon = silah.transform,
				MuzzleFlashPosition = silah.transform, LeftHandIK = silah.transform, BulletsLeft = 30, MaxBullets = 30, Power = 50
			};
		}
		return wc;
	}
}
