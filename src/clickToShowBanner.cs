/*
 * Clicking this object shows the AdmobMIRETRA banner and a short toast.
 */
using UnityEngine;

public class clickToShowBanner : MonoBehaviour {
    void OnMouseDown () {
	AdmobMIRETRA._showBanner ();

	Toast.showText ("You've just clicked showBanner", Toast.LENGTH_SHORT);
    }
}
