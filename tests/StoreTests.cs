/*
 * Checks CarManager's choice of car from the saved SkinKac and CarChange's paint on Car0. Arabalar
 * loads level "1", saves SkinKac, and starts each car in the opposite state to the one expected,
 * so the frame must set all five. It names each Material field's texture after the field, so Boya,
 * which reads the second material's texture name, tells which field was used.
 */
using UnityEngine;
using Xunit;

public class StoreTests
{
	// Car0, after CarManager shows only car number gorunen (-1 for none).
	static GameObject Arabalar (int skinKac, int gorunen)
	{
		Sahne.Yukle ("1");
		PlayerPrefs.SetInt ("SkinKac", skinKac);
		CarManager manager = Sahne.Ekle<CarManager> ("CarManager");
		GameObject[] arabalar = { manager.Car0 = new GameObject ("Car0"), manager.Car1 = new GameObject ("Car1"),
			manager.Car2 = new GameObject ("Car2"), manager.Car3 = new GameObject ("Car3"), manager.Car4 = new GameObject ("Car4") };
		for (int i = 0; i < 5; i++)
			arabalar[i].SetActive (i != gorunen);
		arabalar[0].AddComponent<Renderer> ().sharedMaterials = new [] { new Material ((Shader)null), new Material ((Shader)null) };
		CarChange degis = arabalar[0].AddComponent<CarChange> ();
		foreach (var field in typeof (CarChange).GetFields ())
			if (field.FieldType == typeof (Material))
				field.SetValue (degis, new Material ((Shader)null) { mainTexture = new Texture { name = field.Name } });
		Sahne.Kare ();
		for (int i = 0; i < 5; i++)
			Assert.Equal (i == gorunen, arabalar[i].activeSelf);
		return arabalar[0];
	}

	static string Boya (GameObject araba)
	{
		return araba.GetComponent<Renderer> ().materials[1].mainTexture?.name;
	}

	[Fact]
	public void SavedSkinShowsCar0PaintedInItsOwnMaterial ()
	{
		GameObject araba = Arabalar (7, 0);
		Assert.Equal ("skin7", Boya (araba));
		// The paint goes into the renderer's materials; the shared material stays unpainted.
		Assert.Null (araba.GetComponent<Renderer> ().sharedMaterials[1].mainTexture);
	}

	[Fact]
	public void SkinsFrom8To11PickCar1ToCar4And12HidesAll ()
	{
		for (int skinKac = 8; skinKac <= 12; skinKac++)
			Assert.Null (Boya (Arabalar (skinKac, skinKac == 12 ? -1 : skinKac - 7)));
		Assert.Equal ("skin1", Boya (Arabalar (0, 0)));
	}
}
