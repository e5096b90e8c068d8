/*
 * Clicking this object's collider shows the banner ad and a confirming toast.
 */
using UnityEngine;

public class clickToShowBanner : MonoBehaviour
{
	private void OnMouseDown() {
		AdmobVNTIS._showBanner();
		Toast.showText("You've just clicked showBanner",Toast.LENGTH_SHORT);
	}
}
