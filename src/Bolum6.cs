/*
 * When the static dead counter reaches 2, it opens the win panel, unlocks Level7, adds 1000 to the
 * saved Para, and queues ReklamGel to show an ad after one second if one is ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
public class Bolum6 : MonoBehaviour 
{
	public GameObject win;
	public static int dead = 0;
	public static bool stop;
	public Text sonucpara;
	int para;
	int total;
	void Start ()
	{
		stop = false;
		dead = 0;
		win.SetActive (false);
		para = PlayerPrefs.GetInt ("Para");	
	}


	void Update ()
	{
		para = PlayerPrefs.GetInt ("Para");
		total = textmanager.oyunicipara + 1000;
		sonucpara.text = "" + total;

		if (dead == 2) {
			Invoke ("ReklamGel",1);
			win.SetActive (true);
			PlayerPrefs.SetInt ("Level7", 1);
			PlayerPrefs.SetInt ("Para", para + 1000);
			sonucpara.text = "" + para;
			dead = 0;
		}
	}
	void ReklamGel()
	{
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		}
	}
}
