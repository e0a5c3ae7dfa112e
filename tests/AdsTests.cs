/*
 * Tests of the ad scripts: each loads a scene, adds the banner, interstitial and video components
 * it needs, drives them by frames, button clicks and the video call, and compares the captured log
 * with the expected order of ad calls and toasts. The coin balance kept under "Para" in
 * PlayerPrefs shows whether the video paid out.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AdsTests
{
	/// <summary>
	/// Adds component T on a new object named after the type and returns the object, so a test can
	/// send it OnMouseDown as a click would.
	/// </summary>
	static GameObject Buton<T> () where T : Component
	{
		return Sahne.Ekle<T> (typeof (T).Name).gameObject;
	}

	[Fact]
	public void AdsShowAtStartAndOnTheButtonsWithTheirToastsAndTheVideoPays2000 ()
	{
		Sahne.Yukle ("Menu");
		Sahne.Ekle<AdmobMIRETRA> ("Banner");
		Sahne.Ekle<AdmobMIRETRA_Interstitial> ("Interstitial");
		Sahne.Ekle<admobint> ("admobint");
		Sahne.Ekle<unityreklam> ("unityreklam");
		intreklam video = Sahne.Ekle<intreklam> ("intreklam");
		// The six buttons are clicked in this order, which fixes the order of their lines in the
		// expected log.
		GameObject[] butonlar = { Buton<clickToShowBanner> (), Buton<clickToHideBanner> (), Buton<clickToShowMargin> (),
			Buton<clickToShowMarginAndThenAlign> (), Buton<clickToShowRules> (), Buton<clicktoloadinterstitial> () };
		PlayerPrefs.SetInt ("Para", 500);
		string log = Sahne.Log (() => {
			Sahne.Kare ();
			foreach (GameObject buton in butonlar)
				buton.SendMessage ("OnMouseDown");
			video.VideoIzle ();
		});
		Assert.Equal (@"AdMob: show interstitial
Unity Ads: show ad
StartApp: init
StartApp: load ad AUTOMATIC
Ad received
StartApp: show ad
Ad Displayed
AdMob: show banner
Android admob.admob: You've just clicked showBanner, 0
AdMob: hide banner
Android admob.admob: You've just clicked hideBanner, 0
AdMob: banner margins 0.3, 0.3
Android admob.admob: You've just clicked margin, 0
AdMob: banner margins 0.1, 0
AdMob: banner rules ALIGN_PARENT_BOTTOM
Android admob.admob: You've just clicked margin&align, 0
AdMob: banner rules ALIGN_PARENT_LEFT, CENTER_VERTICAL
Android admob.admob: You've just clicked rules, 0
AdMob: show interstitial
Android admob.admob: this text show when AdOpened, 1
StartApp: show ad
", log);
		// 500 + 2000 = 2500: the ad was received during the frame, so the video paid.
		Assert.Equal (2500, PlayerPrefs.GetInt ("Para"));
	}

	[Fact]
	public void TheVideoPaysNothingWhenNoAdCame ()
	{
		Sahne.Yukle ("Menu");
		intreklam video = Sahne.Ekle<intreklam> ("intreklam");
		PlayerPrefs.SetInt ("Para", 500);
		// The flag is static, so it is cleared in finally to keep a failing assertion from leaving
		// later tests without ads.
		StartApp.StartAppWrapper.noFill = true;
		try {
			Assert.Equal ("StartApp: init\nStartApp: load ad AUTOMATIC\nAd failed to receive\n", Sahne.Log (() => Sahne.Kare ()));
		} finally {
			StartApp.StartAppWrapper.noFill = false;
		}
		// The load failed above, so the video must leave the 500 untouched.
		video.VideoIzle ();
		Assert.Equal (500, PlayerPrefs.GetInt ("Para"));
	}

	[Fact]
	public void WithoutABannerTheButtonsDoNothingAndAnInterstitialMadeAfterStartShowsNoToast ()
	{
		Sahne.Yukle ("Menu");
		GameObject[] butonlar = { Buton<clickToShowMargin> (), Buton<clickToShowMarginAndThenAlign> (),
			Buton<clickToShowRules> (), Buton<clicktoloadinterstitial> () };
		Sahne.Kare ();
		// Added only after the first frame has run; the expected log then holds just the
		// interstitial button's line, as with no banner the other three buttons write nothing.
		Sahne.Ekle<AdmobMIRETRA_Interstitial> ("Interstitial");
		Assert.Equal ("AdMob: show interstitial\n", Sahne.Log (() => {
			foreach (GameObject buton in butonlar)
				buton.SendMessage ("OnMouseDown");
		}));
	}

	[Fact]
	public void Bolum3AndBolum6ShowAnAdASecondAfterTheWin ()
	{
		Sahne.Yukle ("3");
		Bolum3 bolum3 = Sahne.Ekle<Bolum3> ("Bolum3");
		Bolum6 bolum6 = Sahne.Ekle<Bolum6> ("Bolum6");
		bolum3.win = new GameObject ("Win3");
		bolum6.win = new GameObject ("Win6");
		bolum3.sonucpara = Sahne.Ekle<Text> ("Para3");
		bolum6.sonucpara = Sahne.Ekle<Text> ("Para6");
		Sahne.Kare ();
		// The static counters and flag are set after the first frame: Bolum3 gets one death and
		// the bomb, Bolum6 two deaths.
		Bolum3.dead = 1;
		Bolum3.bomb = true;
		Bolum6.dead = 2;
		// 0.97 s is short of a second, so no ad yet though both win panels are up; 0.04 s more
		// makes 1.01 s and each level shows one ad.
		Assert.Equal ("", Sahne.Log (() => Sahne.Kare (1, 0.97f)));
		Assert.True (bolum3.win.activeSelf && bolum6.win.activeSelf);
		Assert.Equal ("Unity Ads: show ad\nUnity Ads: show ad\n", Sahne.Log (() => Sahne.Kare (1, 0.04f)));
	}
}
