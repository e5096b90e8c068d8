/*
 * At Start, hooks a toast to the interstitial's opened event if an instance exists then; clicking
 * this object shows the interstitial at once.
 */
using UnityEngine;

public class clicktoloadinterstitial : MonoBehaviour
{	
	// Use this for initialization
	void Start ()
	{
		AdmobVNTIS_Interstitial inter = AdmobVNTIS_Interstitial._get();
		if(inter != null) {
			inter.OnAdOpened += callThisMethodWhenAdOpened;
		}
	}
	
	void OnMouseDown ()
	{
		AdmobVNTIS_Interstitial._showInterstitialImmediately();
	}

	private void callThisMethodWhenAdOpened() {
		Toast.showText("this text show when AdOpened",Toast.LENGTH_LONG);
	}
}
