// Stand-in for the AdMob banner and interstitial components: no ad is served; each call logs what
// it was asked to do. _get gives the component in the scene, or null when there is none.
using System;
using System.Linq;
using UnityEngine;

public class AdmobMIRETRA : MonoBehaviour
{
	static AdmobMIRETRA banner;

	public enum Rules
	{
		ALIGN_PARENT_BOTTOM,
		ALIGN_PARENT_LEFT,
		CENTER_VERTICAL
	}

	void Awake ()
	{
		banner = this;
	}

	public static AdmobMIRETRA _get ()
	{
		return banner != null ? banner : null;
	}

	public static void _showBanner ()
	{
		Debug.Log ("AdMob: show banner");
	}

	public static void _hideBanner ()
	{
		Debug.Log ("AdMob: hide banner");
	}

	public void setMargins (float left, float top)
	{
		Debug.Log ("AdMob: banner margins " + left + ", " + top);
	}

	public void setRules (Rules[] rules, int count)
	{
		Debug.Log ("AdMob: banner rules " + string.Join (", ", rules.Take (count)));
	}
}

public class AdmobMIRETRA_Interstitial : MonoBehaviour
{
	static AdmobMIRETRA_Interstitial interstitial;

	public event Action OnAdOpened;

	void Awake ()
	{
		interstitial = this;
	}

	public static AdmobMIRETRA_Interstitial _get ()
	{
		return interstitial != null ? interstitial : null;
	}

	public static void _showInterstitialImmediately ()
	{
		Debug.Log ("AdMob: show interstitial");
		_get ()?.OnAdOpened?.Invoke ();
	}
}
