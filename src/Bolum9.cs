/*
 * Each frame shows earnings plus 1000. When the static dead counter reaches 3, the win panel
 * opens, Level10 is unlocked and 1000 is added to the saved Para.
 */
using UnityEngine;
using UnityEngine.UI;
public class Bolum9 : MonoBehaviour 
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
			PlayerPrefs.SetInt ("Level10", 1);
			PlayerPrefs.SetInt ("Para", para + 1000);
			sonucpara.text = "" + para;
			dead = 0;
		}
	}
}
