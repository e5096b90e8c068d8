// Stand-in for the ad plugin: the banner and the interstitial keep their state here, and no ad
// service is called.
using System;
using System.Linq;
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour
{
	public enum Rules { ALIGN_PARENT_BOTTOM, ALIGN_PARENT_LEFT, CENTER_VERTICAL }

	public bool bannerShown;
	public float marginX;
	public float marginY;
	public Rules[] rules = new Rules[0];

	// The instance in the scene, or null.
	public static AdmobVNTIS _get()
	{
		return Engine.Active<AdmobVNTIS>().FirstOrDefault();
	}

	public static void _showBanner()
	{
		AdmobVNTIS ad = _get();
		if (ad != null)
			ad.bannerShown = true;
	}

	public static void _hideBanner()
	{
		AdmobVNTIS ad = _get();
		if (ad != null)
			ad.bannerShown = false;
	}

	public void setMargins(float x, float y)
	{
		marginX = x;
		marginY = y;
	}

	public void setRules(Rules[] rules, int count)
	{
		this.rules = new Rules[count];
		Array.Copy(rules, this.rules, count);
	}
}

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
	public bool shown;

	public event Action OnAdOpened;

	public static AdmobVNTIS_Interstitial _get()
	{
		return Engine.Active<AdmobVNTIS_Interstitial>().FirstOrDefault();
	}

	// The ad opens at once, and those who listen are told.
	public static void _showInterstitialImmediately()
	{
		AdmobVNTIS_Interstitial ad = _get();
		if (ad == null)
			return;
		ad.shown = true;
		if (ad.OnAdOpened != null)
			ad.OnAdOpened();
	}
}
