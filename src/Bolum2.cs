/*
 * Each frame shows earnings plus a 1000 bonus. Once dead reaches 1, the four cocuk animators start
 * running. At 3, the win panel opens, Level3 is unlocked and 1000 is added to the saved Para.
 */
using UnityEngine;
using UnityEngine.UI;
public class Bolum2 : MonoBehaviour 
{
	public GameObject win;
	public GameObject cocuk1;
	public GameObject cocuk2;
	public GameObject cocuk3;
	public GameObject cocuk4;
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

		if (dead == 1) {

			cocuk1.GetComponent<Animator> ().SetBool ("Run",true);
			cocuk2.GetComponent<Animator> ().SetBool ("Run",true);
			cocuk3.GetComponent<Animator> ().SetBool ("Run",true);
			cocuk4.GetComponent<Animator> ().SetBool ("Run",true);
		}
		if (dead == 3) {
			win.SetActive (true);
			PlayerPrefs.SetInt ("Level3", 1);
			PlayerPrefs.SetInt ("Para", para + 1000);
			sonucpara.text = "" + para;
			// Resetting to 0 stops the win block from running again next frame and paying the 1000
			// a second time.
			dead = 0;
		}
	}
}
