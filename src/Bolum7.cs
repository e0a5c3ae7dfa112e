/*
 * Two cocuk objects stand still until the player or player car enters this object's trigger. That
 * trigger turns on their WaypointMover components and Run animations. Three increments of dead
 * then win the level, unlocking Level8 and adding 1000 Para.
 */
using UnityEngine;
using UnityEngine.UI;
public class Bolum7 : MonoBehaviour 
{
	public GameObject win;
	public static int dead = 0;
	public static bool stop;
	public Text sonucpara;
	public GameObject cocuk1;
	public GameObject cocuk2;
	int para;
	int total;
	void Start ()
	{
		stop = false;
		dead = 0;
		win.SetActive (false);
		(cocuk1.GetComponent ("WaypointMover") as MonoBehaviour).enabled = false;
		(cocuk2.GetComponent ("WaypointMover") as MonoBehaviour).enabled = false;
		para = PlayerPrefs.GetInt ("Para");
	}


	void Update ()
	{
		para = PlayerPrefs.GetInt ("Para");
		total = textmanager.oyunicipara + 1000;
		sonucpara.text = "" + total;

		if (dead == 3) {
			win.SetActive (true);
			PlayerPrefs.SetInt ("Level8", 1);
			PlayerPrefs.SetInt ("Para", para + 1000);
			sonucpara.text = "" + para;
			dead = 0;
		}
	}
	/// <summary>
	/// WaypointMover is found by its type name and cast to MonoBehaviour so it can be toggled. A
	/// repeat entry sets the same state again, so it has no further effect.
	/// </summary>
	private void OnTriggerEnter (Collider other)
	{
		if (other.GetComponent<Collider> ().tag == "Player" || other.GetComponent<Collider> ().tag == "PlayerCar") {
			(cocuk1.GetComponent ("WaypointMover") as MonoBehaviour).enabled = true;
			cocuk1.GetComponent<Animator> ().SetBool ("Run",true);
			cocuk2.GetComponent<Animator> ().SetBool ("Run",true);
			(cocuk2.GetComponent ("WaypointMover") as MonoBehaviour).enabled = true;
			
		}
	}
}
