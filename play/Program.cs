// Does Unity's part for a run: builds the menu scene and level scene "4" from the game's own
// scripts, wired as the scenes wire them, and runs frames with the engine stand-in.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	/// <summary>
	/// Each LoadScene removes every object built so far, so the menu objects are gone before the
	/// level is built.
	/// </summary>
	static void Main ()
	{
		Engine.LoadScene ("Menu");
		TextManagerMenu menu = new GameObject ("Menu").AddComponent<TextManagerMenu> ();
		// Each public Text field gets a Text on a new object named after the field; PrintLabels
		// reads the same fields.
		foreach (var field in typeof (TextManagerMenu).GetFields ())
			if (field.FieldType == typeof (Text))
				field.SetValue (menu, new GameObject (field.Name).AddComponent<Text> ());
		// Engine calls Start at the head of the first Step after a behaviour is added, then calls
		// Update in that same Step.
		Frames (3);
		PrintLabels (menu, "Menu in the machine's language (" + Application.systemLanguage + ")");
		menu.tr ();
		Frames (3);
		PrintLabels (menu, "Menu after the Turkish button");

		Engine.LoadScene ("4");
		Bolum4 level = new GameObject ("Bolum4").AddComponent<Bolum4> ();
		level.win = new GameObject ("WinPanel");
		level.sonucpara = new GameObject ("MoneyLabel").AddComponent<Text> ();

		GameObject camera = new GameObject ("Main Camera") { tag = "MainCamera" };
		// With identity rotation the camera looks along +z, so the enemy at z = 10 is 12 units
		// straight ahead at the same height.
		camera.transform.position = new Vector3 (0, 1.6f, -2);
		GameObject player = new GameObject ("Player") { tag = "Player" };
		TPSA_PlayerController controller = player.AddComponent<TPSA_PlayerController> ();
		controller.PCamera = new TPSA_PlayerCamera { MCamera = camera, CameraObject = camera.AddComponent<Camera> () };
		controller.AimController.Character = player.transform;
		GameObject rifle = new GameObject ("Rifle");
		rifle.transform.parent = player.transform;
		GameObject blood = new GameObject ("Blood");
		blood.SetActive (false);
		TPSA_WeaponController weapons = player.AddComponent<TPSA_WeaponController> ();
		weapons.PController = controller;
		// -1 sets every bit, so any layer passes a mask test against it.
		weapons.ValidLayers = -1;
		weapons.kan = blood;
		weapons.Weapons = new [] { new TPSA_WeaponConfig {
			WeaponId = 1, HasWeapon = true, WeaponGM = rifle, Weapon = rifle.transform, MuzzleFlashPosition = rifle.transform,
			BulletsLeft = 30, MaxBullets = 30, FireType = TPSA_FireType.Type.Raycast, Damage = 10, Power = 50
		} };

		GameObject enemy = new GameObject ("Enemy") { tag = "Dusman" };
		enemy.transform.position = new Vector3 (0, 1.6f, 10);
		enemy.AddComponent<Animator> ();
		// The loop below reads this collider being disabled as the enemy's death.
		CapsuleCollider body = enemy.AddComponent<CapsuleCollider> ();
		dusmanhealth health = enemy.AddComponent<dusmanhealth> ();
		health.MMIcon = enemy.AddComponent<bl_MiniMapItem> ();

		// This starts every component added above before the first shot.
		Frames (1);
		controller.IsAimed = true;
		// At most 20 shots, one frame apart; the loop stops after the shot that disables the
		// collider.
		for (int shot = 1; body.enabled && shot <= 20; shot++) {
			weapons.WhileShooting ();
			Console.WriteLine ("Shot " + shot + ": bullets left " + weapons.CurrentSelectedWeapon.BulletsLeft + ", enemy health " + health.can + (body.enabled ? "" : ", enemy dead"));
			Frames (1);
		}
		Frames (1);
		Console.WriteLine ("Win panel showing: " + level.win.activeSelf);
		Console.WriteLine ("Money label: " + level.sonucpara.text);
		Console.WriteLine ("Para " + PlayerPrefs.GetInt ("Para") + ", Level5 " + PlayerPrefs.GetInt ("Level5"));
	}

	/// <summary>
	/// Each frame is 0.02 s, and Time.time grows by that much per Step.
	/// </summary>
	static void Frames (int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Step (0.02f);
	}

	static void PrintLabels (TextManagerMenu menu, string title)
	{
		Console.WriteLine (title + ":");
		// A Text whose text is still null is skipped.
		foreach (var field in typeof (TextManagerMenu).GetFields ())
			if (field.FieldType == typeof (Text) && ((Text)field.GetValue (menu)).text != null)
				Console.WriteLine ("  " + field.Name + ": " + ((Text)field.GetValue (menu)).text);
	}
}
