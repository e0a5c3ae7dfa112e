/*
 * At start, subscribes a handler to the interstitial's OnAdOpened event, and shows the
 * interstitial when this object is clicked.
 */
using UnityEngine;

public class clicktoloadinterstitial : MonoBehaviour {

    // Use this for initialization
    void Start () {
	AdmobMIRETRA_Interstitial interstitial = AdmobMIRETRA_Interstitial._get ();
	if (interstitial != null) {
	    interstitial.OnAdOpened += callThisMethodWhenAdOpened;
	}
    }
	
    void OnMouseDown () {
	AdmobMIRETRA_Interstitial._showInterstitialImmediately ();
    }

    /// <summary>
    /// Runs each time the ad opens and shows a long toast.
    /// </summary>
    void callThisMethodWhenAdOpened () {
	Toast.showText ("this text show when AdOpened", Toast.LENGTH_LONG);
    }
}
