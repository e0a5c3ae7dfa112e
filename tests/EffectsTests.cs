/*
 * Tests of the effect scripts: the full-screen blood overlay that fades and destroys itself, the
 * Example script that spawns a random splatter, the ragdoll and effect timers, the blinking text,
 * the animator helpers driven by messages, and the twirl and vortex camera effects. Each test
 * loads a scene, adds the scripts to new objects, runs frames of chosen lengths and checks drawn
 * textures, component lifetimes, animator flags or material values.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.ImageEffects;
using Xunit;

public class EffectsTests
{
	[Fact]
	public void BloodSplatterFadesAndGoesAndExampleSpawnsOne ()
	{
		Sahne.Yukle ("1");
		Blood_Splatter kan = Sahne.Ekle<Blood_Splatter> ("Kan");
		kan.bloodTexture = new Texture2D ();
		Sahne.Kare (1, 0.5f);
		Sahne.Kare ();
		// GUI.draws is cleared when each frame starts, so after the last frame it holds that
		// frame's draws alone, and Single expects one.
		var (yer, resim, renk) = Assert.Single (GUI.draws);
		// 1280 by 720 is the stub screen, so the splatter covers it whole.
		Assert.Equal ((1280f, 720f), (yer.width, yer.height));
		Assert.Same (kan.bloodTexture, resim);
		// Half faded after the 0.5 s frame: alpha 0.5 to three places.
		Assert.Equal (0.5f, renk.a, 3);
		// 0.5 + 1.46 = 1.96 s of explicit frames: the splatter must still exist, and be gone after
		// one more frame.
		Sahne.Kare (1, 1.46f);
		Assert.False (kan == null);
		Sahne.Kare ();
		Assert.True (kan == null);

		Example example = Sahne.Ekle<Example> ("Player");
		example.bloodSplatter = Enumerable.Range (0, 4).Select (i => new GameObject ("Kan" + i)).ToArray ();
		Random.InitState (0); // draws 3
		example.Blood (1);
		// Draw 3 picks the fourth object, Kan3, so exactly one clone named Kan3(Clone) must exist.
		Assert.Equal ("Kan3(Clone)", Assert.Single (Engine.objects, o => o.name.EndsWith ("(Clone)")).name);
	}

	[Fact]
	public void BloodSplattersOnlyOnOneAndOnFourDrawsInFive ()
	{
		Sahne.Yukle ("1");
		Example example = Sahne.Ekle<Example> ("Player");
		example.bloodSplatter = new GameObject[0]; // any spawn would throw
		Random.InitState (0);
		// No assertion follows: the test passes only if neither call tries to spawn from the empty
		// array.
		example.Blood (2);
		Random.InitState (4); // draws 4
		example.Blood (1);
	}

	[Fact]
	public void RagdollTiltsAndGoesAfter10sEffectAfter3sAndTextBlinks ()
	{
		Sahne.Yukle ("1");
		DestroyRagdoll ceset = Sahne.Ekle<DestroyRagdoll> ("Ceset");
		destroy efekt = Sahne.Ekle<destroy> ("Efekt");
		Text metin = Sahne.Ekle<Text> ("Yazi");
		metin.gameObject.AddComponent<yazi> ();
		// Disabled beforehand, so the check after the first frame shows the blink script turned
		// the text on.
		metin.enabled = false;
		Sahne.Kare ();
		// After one frame the ragdoll sits at height 0.08 and has been turned away from identity.
		Assert.Equal (0.08f, ceset.transform.position.y, 4);
		Assert.NotEqual (Quaternion.identity, ceset.transform.rotation);
		Assert.True (metin.enabled);
		// After 0.5 s the text is off; 0.51 s later, at 1.01 s, it is on again.
		Sahne.Kare (1, 0.5f);
		Assert.False (metin.enabled);
		Sahne.Kare (1, 0.51f);
		Assert.True (metin.enabled);
		// From the end of the first frame, 0.5 + 0.51 + 1.95 = 2.96 s have passed; the next 0.04 s
		// frame makes 3.00 s, after which the effect must be gone.
		Sahne.Kare (1, 1.95f);
		Assert.False (efekt == null);
		Sahne.Kare (1, 0.04f);
		Assert.True (efekt == null);
		// 3.00 + 6.95 = 9.95 s keeps the ragdoll; the next 0.04 s frame makes 9.99 s beyond the
		// first frame, and the ragdoll must then be gone.
		Sahne.Kare (1, 6.95f);
		Assert.False (ceset == null);
		Sahne.Kare (1, 0.04f);
		Assert.True (ceset == null);
	}

	[Fact]
	public void AnimatorSpeedButtonEffectAndCutterControlTheirAnimators ()
	{
		Sahne.Yukle ("1");
		Animator adam = Sahne.Ekle<Animator> ("Adam");
		adam.gameObject.AddComponent<animatoespeedkontrol> ().animatorspeed = 2.5f;
		Animator varsayilan = Sahne.Ekle<Animator> ("Adam2");
		// Speed 3 is set first, so the expected 1 shows the script wrote the speed rather than
		// leaving the animator's own.
		varsayilan.speed = 3;
		varsayilan.gameObject.AddComponent<animatoespeedkontrol> ();
		Animator buton = Sahne.Ekle<Animator> ("Buton");
		butoneffectkapat efekt = buton.gameObject.AddComponent<butoneffectkapat> ();
		efekt.impact = new AudioClip { name = "tik" };
		Animator kesici = Sahne.Ekle<Animator> ("Kesici");
		kesicikontrol kontrol = kesici.gameObject.AddComponent<kesicikontrol> ();
		kontrol.adam = new GameObject ("Adam3");
		kontrol.adamkontrol = true;
		Sahne.Kare ();
		Assert.Equal (2.5f, adam.speed);
		Assert.Equal (1f, varsayilan.speed); // 0 means unset
		// aktifac plays the clip once at volume 1 and sets Aktif; aktifkapat logs nothing and
		// clears it.
		Assert.Equal ("PlayOneShot tik 1\n", Sahne.Log (efekt.aktifac));
		Assert.True (buton.GetBool ("Aktif"));
		Assert.Equal ("", Sahne.Log (efekt.aktifkapat));
		Assert.False (buton.GetBool ("Aktif"));

		// The first frame has cleared adamkontrol and hidden the man object that the test made
		// active.
		Assert.False (kontrol.adamkontrol || kontrol.adam.activeSelf);
		kesici.SendMessage ("kesiciaktif");
		Assert.True (kesici.GetBool ("AktifKesici"));
		// kesicipasif clears AktifKesici and leaves the man object shown; adamkapatmakontrol then
		// hides it only once adamkontrol is false.
		kontrol.adamkontrol = true;
		kesici.SendMessage ("kesicipasif");
		Assert.False (kesici.GetBool ("AktifKesici"));
		Assert.True (kontrol.adam.activeSelf);
		kesici.SendMessage ("adamkapatmakontrol");
		Assert.True (kontrol.adam.activeSelf);
		kontrol.adamkontrol = false;
		kesici.SendMessage ("adamkapatmakontrol");
		Assert.False (kontrol.adam.activeSelf);
	}

	[Fact]
	public void TwirlAndVortexDistortTheCameraImage ()
	{
		Sahne.Yukle ("1");
		Camera kamera = Sahne.Ekle<Camera> ("Main Camera");
		TwirlEffect twirl = kamera.gameObject.AddComponent<TwirlEffect> ();
		twirl.angle = 30;
		VortexEffect vortex = kamera.gameObject.AddComponent<VortexEffect> ();
		Sahne.Kare ();
		foreach (var (efekt, aci, yaricap) in new [] { ((ImageEffectBase)twirl, 30f, 0.3f), (vortex, 50f, 0.4f) }) {
			// material is a non-public property of ImageEffectBase, read by reflection; the twirl
			// is checked with its set angle 30 and radius 0.3, the vortex with angle 50 and radius
			// 0.4, both centred at 0.5, 0.5.
			Material m = (Material)typeof (ImageEffectBase).GetProperty ("material", BindingFlags.NonPublic | BindingFlags.Instance).GetValue (efekt);
			Assert.Equal (aci, m.GetFloat ("_Angle"));
			Assert.Equal (new Vector2 (0.5f, 0.5f), m.GetVector ("_Center"));
			Assert.Equal (new Vector2 (yaricap, yaricap), m.GetVector ("_Radius"));
		}
	}
}
