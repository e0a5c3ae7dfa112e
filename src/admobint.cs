using UnityEngine;

public class admobint : MonoBehaviour
{
    public AdmobVNTIS_Interstitial AI;
	void Start () {
		// Replaces any inspector value, and shows an interstitial each time this object starts.
		AI = new AdmobVNTIS_Interstitial ();
		AI.showInterstitial ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
