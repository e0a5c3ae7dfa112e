// Stand-in for the AdMob interstitial plug-in that admobint creates: no ad is served; it logs what
// it was asked to do.
using UnityEngine;

public class AdmobVNTIS_Interstitial
{
	public void showInterstitial ()
	{
		Debug.Log ("AdMob: show interstitial");
	}
}
