/*
 * At start, chooses which of five car objects is active from the saved SkinKac value, so skin and
 * car choices share one key.
 */
using UnityEngine;

public class CarManager : MonoBehaviour 
{
	public GameObject Car0;
	public GameObject Car1;
	public GameObject Car2;
	public GameObject Car3;
	public GameObject Car4;
	public int skinkac;

	void Start ()
	{
		skinkac = PlayerPrefs.GetInt ("SkinKac");
		// Any value up to 7, including 0 and negatives, selects Car0, which CarChange skins.
		// Values 8 to 11 select Car1 to Car4. 12 deactivates all five. Larger values leave every
		// car as the scene set it.
		if (skinkac <= 7) {
			Car0.SetActive (true);
			Car1.SetActive (false);
			Car2.SetActive (false);
			Car3.SetActive (false);
			Car4.SetActive (false);
		} else if (skinkac == 8) {
			Car0.SetActive (false);
			Car1.SetActive (true);
			Car2.SetActive (false);
			Car3.SetActive (false);
			Car4.SetActive (false);
		} else if (skinkac == 9) {
			Car0.SetActive (false);
			Car1.SetActive (false);
			Car2.SetActive (true);
			Car3.SetActive (false);
			Car4.SetActive (false);
		} else if (skinkac == 10) {
			Car0.SetActive (false);
			Car1.SetActive (false);
			Car2.SetActive (false);
			Car3.SetActive (true);
			Car4.SetActive (false);
		} else if (skinkac == 11) {
			Car0.SetActive (false);
			Car1.SetActive (false);
			Car2.SetActive (false);
			Car3.SetActive (false);
			Car4.SetActive (true);
		} else if (skinkac == 12) {
			Car0.SetActive (false);
			Car1.SetActive (false);
			Car2.SetActive (false);
			Car3.SetActive (false);
			Car4.SetActive (false);
		}

	}
}
