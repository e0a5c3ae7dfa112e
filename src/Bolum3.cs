/*
 * The level is won only when the static bomb flag is set and dead equals 1. It then unlocks
 * Level4, adds 1000 to Para, opens the win panel and schedules an ad one second later.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
public class Bolum3 : MonoBehaviour 
{
	public GameObject win;
	public static int dead = 0;
	public static bool stop;
	public Text sonucpara;
	public static bool bomb;
	int para;
	int total;

	void Start ()
	{
		stop = false;
		bomb = false;
		dead = 0;
		win.SetActive (false);
		para = PlayerPrefs.GetInt ("Para");
	}


	void Update ()
	{
		para = PlayerPrefs.GetInt ("Para");
		total = textmanager.oyunicipara + 1000;
		sonucpara.text = "" + total;

		if (dead == 1 && bomb) {
			Invoke ("ReklamGel",1);
			PlayerPrefs.SetInt ("Level4", 1);
			win.SetActive (true);
			PlayerPrefs.SetInt ("Para", para + 1000);
			sonucpara.text = "" + para;
			dead = 0;
		}
	}
	/// <summary>
	/// Runs through Invoke, and only shows an ad if Advertisement reports one ready.
	/// </summary>
	void ReklamGel()
	{
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		}
	}
}
