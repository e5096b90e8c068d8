/*
 * On click, places the banner at the parent's left edge, vertically centered, by passing two
 * rules, then toasts; nothing happens without an ad instance.
 */
using UnityEngine;

public class clickToShowRules : MonoBehaviour {
	private void OnMouseDown() {
		AdmobVNTIS admobVNTIS = AdmobVNTIS._get();
		if(admobVNTIS != null) {
			AdmobVNTIS.Rules[] rules = new AdmobVNTIS.Rules[2];
			rules[0] = AdmobVNTIS.Rules.ALIGN_PARENT_LEFT;
			rules[1] = AdmobVNTIS.Rules.CENTER_VERTICAL;
			admobVNTIS.setRules (rules,2);
			Toast.showText("You've just clicked rules",Toast.LENGTH_SHORT);
		}
	}
}
