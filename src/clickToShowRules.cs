/*
 * On click, aligns the banner to the parent's left edge and centres it vertically, then shows a
 * toast. It skips all of this if _get returns null.
 */
using UnityEngine;

public class clickToShowRules : MonoBehaviour {
    void OnMouseDown () {
	AdmobMIRETRA banner = AdmobMIRETRA._get ();
	if (banner != null) {
	    AdmobMIRETRA.Rules[] rules = {AdmobMIRETRA.Rules.ALIGN_PARENT_LEFT, AdmobMIRETRA.Rules.CENTER_VERTICAL};
	    banner.setRules (rules, rules.Length);

	    Toast.showText ("You've just clicked rules", Toast.LENGTH_SHORT);
	}
    }
}
