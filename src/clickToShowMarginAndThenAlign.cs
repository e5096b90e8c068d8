/*
 * On click, sets banner margins to 0.1 and 0, then aligns the banner to the parent's bottom using
 * a one-rule list, and toasts.
 */
using UnityEngine;

public class clickToShowMarginAndThenAlign : MonoBehaviour
{
	private void OnMouseDown() {
		AdmobVNTIS admobVNTIS = AdmobVNTIS._get();
		if(admobVNTIS != null) {
			admobVNTIS.setMargins(0.1f,0);
			AdmobVNTIS.Rules[] rules = new AdmobVNTIS.Rules[1];
			rules[0] = AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM;
			// The count passed matches the length of the rules array.
			admobVNTIS.setRules(rules,1);
			Toast.showText("You've just clicked margin&align",Toast.LENGTH_SHORT);
		}
	}
}
