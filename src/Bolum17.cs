/*
 * Each frame shows this level's earnings plus a 1000 bonus. When the static dead counter reaches
 * 6, it opens the win panel and adds 1000 to the saved Para.
 */
using UnityEngine;
using UnityEngine.UI;
public class Bolum17 : MonoBehaviour 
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

		// dead is public static, so other scripts can raise it. This class only resets it.
		if (dead == 6) {
			win.SetActive (true);
			PlayerPrefs.SetInt ("Para", para + 1000);
			sonucpara.text = "" + para;
			dead = 0;
		}
	}
}
