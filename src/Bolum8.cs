/*
 * Two paths show the win panel. The static dead counter reaching 3 also adds 1000 to the saved
 * Para. A collision with an object tagged Player or PlayerCar only unlocks Level9.
 */
using UnityEngine;
using UnityEngine.UI;
public class Bolum8 : MonoBehaviour 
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

		if (dead == 3) {
			win.SetActive (true);
			PlayerPrefs.SetInt ("Level9", 1);
			PlayerPrefs.SetInt ("Para", para + 1000);
			sonucpara.text = "" + para;
			dead = 0;
		}
	}
	void OnCollisionEnter (Collision other)
	{
		if (other.gameObject.tag == "Player" || other.gameObject.tag == "PlayerCar") {
			win.SetActive (true);
			PlayerPrefs.SetInt ("Level9",1);
		}
	}
}
