/*
 * Each frame enables or disables the colour correction and fast bloom components to match Menu
 * flags 1 and 0; any other value leaves the component as it was.
 */
using UnityEngine;

public class Settings_game : MonoBehaviour
{
	public ColorCorrectionCurves POST_EFFECTS_COLOR_CORRECTION;
	public FastBloom POST_EFFECTS_FAST_BLOOM;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Menu.Color_corection_eff==1)
		{POST_EFFECTS_COLOR_CORRECTION.enabled=true;}
		
		if(Menu.Color_corection_eff==0)
		{POST_EFFECTS_COLOR_CORRECTION.enabled=false;}
		
		
		if(Menu.Fast_bloom_eff==1)
		{POST_EFFECTS_FAST_BLOOM.enabled=true;}
		
		if(Menu.Fast_bloom_eff==0)
		{POST_EFFECTS_FAST_BLOOM.enabled=false;}
	}
}
