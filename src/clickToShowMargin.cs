/*
 * On click, sets the banner's left and top margins to 0.3, and does nothing if no banner exists.
 */
using UnityEngine;

public class clickToShowMargin : MonoBehaviour {
    void OnMouseDown () {
	AdmobMIRETRA banner = AdmobMIRETRA._get ();
	if (banner != null) {
	    banner.setMargins (left: 0.3f, top: 0.3f);

	    Toast.showText ("You've just clicked margin", Toast.LENGTH_SHORT);
	}
    }
}
