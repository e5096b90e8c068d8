/*
 * On click, sets both banner margins to 0.3 and toasts; nothing happens without an ad instance.
 */
using UnityEngine;

public class clickToShowMargin : MonoBehaviour
{
	private void OnMouseDown() {
		AdmobVNTIS admobVNTIS = AdmobVNTIS._get();
		if(admobVNTIS != null) {
			admobVNTIS.setMargins(0.3f,0.3f);
			Toast.showText("You've just clicked margin",Toast.LENGTH_SHORT);
		}
	}
}
