/*
 * Applies weather and time of day once, in Start, from Menu.DAY_TIME and Menu.RAIN_ONOFF. DAY_TIME
 * 0 enables the directional light, keeps both lights white and sets ambient to 0.45 grey. DAY_TIME
 * 1 dims both lights to 0.1, turns them to (50, -180, 0), disables fog and sets the night skybox.
 * The rain block runs afterwards and overrides light colour, angle and ambient with blue-tinted
 * values and turns fog on. Update is empty, so menu changes show only when Start runs again.
 */
using UnityEngine;

public class Pogoda : MonoBehaviour
{	
public GameObject LIGHT_DIRECTIONAL_CLAER;	
	
public GameObject RAIN_SYSTEM;
public Light Sun_light;
public Light Sun_light2;
/// <summary>
/// r, g, b and a start at 1, giving white for the day branch; the night and rain branches overwrite
/// r, g and b before building colours, while a stays 1.
/// </summary>
Color col;
float r=1;
float g=1;
float b=1;
float a=1;
public Camera Main_camera_ent;

public Material sky01;
public Material night;
	// Use this for initialization
	void Start () 
	{
		
		if (Menu.DAY_TIME == 0) 
		{
		LIGHT_DIRECTIONAL_CLAER.SetActive(true);	
			col = new Color (r, g, b, a);
			Sun_light.color = col; 
			Sun_light2.color = col; 
			
			RenderSettings.ambientLight = new Color(0.45f ,0.45f,0.45f);
		}
		
		if (Menu.DAY_TIME == 1) 
		{
			r = 0.1f;
			g = 0.1f;
			b = 0.1f;
			Sun_light.color = new Color (r, g, b, a);
			Sun_light2.color = new Color (r, g, b, a);
			Sun_light.transform.localEulerAngles = new Vector3 (50f, -180f, 0f);
			Sun_light2.transform.localEulerAngles = new Vector3 (50f, -180f, 0f);
		
			RenderSettings.ambientLight = new Color(0.1f ,0.1f,0.1f);	
			RenderSettings.fog = false;
			RenderSettings.skybox=night;
		}
		
		
		
		
		// Because this runs after the time-of-day branches, its values win: rain by day gives fog
		// from 10 to 50 units and lights pointing straight down with colour (0.2, 0.3, 0.4), while
		// rain at night gives fog from 50 to 150 and keeps the night skybox.
		if (Menu.RAIN_ONOFF == 1) 
		{
			if (Menu.DAY_TIME == 0) 
			{
RAIN_SYSTEM.SetActive(true);
				RenderSettings.fog = true;
				RenderSettings.fogColor = new Color(0.2f,0.35f,0.5f);
				RenderSettings.fogStartDistance = 10;
				RenderSettings.fogEndDistance = 50;
				r = 0.2f;
				g = 0.3f;
				b = 0.4f;
				Sun_light.color = new Color (r, g, b, a);
				Sun_light.transform.localEulerAngles = new Vector3 (90f, 0f, 0f);
				Sun_light2.color = new Color (r, g, b, a);
				Sun_light2.transform.localEulerAngles = new Vector3 (90f, 0f, 0f);
				RenderSettings.ambientLight = new Color(0.2f ,0.3f,0.4f);
			}
			
			if (Menu.DAY_TIME == 1) 
			{
				RAIN_SYSTEM.SetActive(true);
				RenderSettings.fog = true;	
				RenderSettings.fogColor = new Color(0.05f,0.1f,0.15f);
				RenderSettings.fogStartDistance = 50;
				RenderSettings.fogEndDistance = 150;
				r = 0.05f;
				g = 0.1f;
				b = 0.15f;
				Sun_light.color = new Color (r, g, b, a);
				Sun_light.transform.localEulerAngles = new Vector3 (90f, 0f, 0f);
				Sun_light2.color = new Color (r, g, b, a);
				Sun_light2.transform.localEulerAngles = new Vector3 (90f, 0f, 0f);
				RenderSettings.ambientLight = new Color(0.05f ,0.1f,0.15f);
			}
		}
		
		
		if (Menu.RAIN_ONOFF == 0) 
		{
		}
	}
	
	
	// Update is called once per frame
	void Update()
	{
			}
}
