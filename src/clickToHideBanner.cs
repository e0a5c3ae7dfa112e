/*
 * Clicking this object hides the AdmobMIRETRA banner and shows a short toast.
 */
using UnityEngine;

public class clickToHideBanner : MonoBehaviour {
    void OnMouseDown () {
	AdmobMIRETRA._hideBanner ();

	Toast.showText ("You've just clicked hideBanner", Toast.LENGTH_SHORT);
    }
}
