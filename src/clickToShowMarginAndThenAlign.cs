/*
 * On click, gives the banner a 0.1 left margin and no top margin, then aligns it to the parent's
 * bottom and shows a toast.
 */
using UnityEngine;

public class clickToShowMarginAndThenAlign : MonoBehaviour {
    void OnMouseDown () {
	AdmobMIRETRA banner = AdmobMIRETRA._get ();
	if (banner != null) {
	    banner.setMargins (left: 0.1f, top: 0);

	    AdmobMIRETRA.Rules[] rules = {AdmobMIRETRA.Rules.ALIGN_PARENT_BOTTOM};
	    banner.setRules (rules, rules.Length);

	    Toast.showText ("You've just clicked margin&align", Toast.LENGTH_SHORT);
	}
    }
}
