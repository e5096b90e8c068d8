/*
 * Sets up one delivery run when the object starts and detects when it ends. Start stops the car,
 * clears finish_dostavka and turns on the respawn hold control. It then shows only the route in
 * dostavka_track and the cargo in gruz_obj picked by the static values level_dostavka (1 to 5) and
 * gruz_random (1 to 6), so both must be set before Start runs. OnTriggerEnter hides the matching
 * dostavka_object and sets finish_dostavka to 1 once the car comes to the checkpoint slowly
 * enough.
 */
using UnityEngine;

public class Mode_Dostavka_s : MonoBehaviour
{
	
 public static int DOSTAVKA_MODE_ACTIVE;
	
	/// <summary>
	/// Route number from 1 to 5; level n uses index n-1 of both dostavka_track and dostavka_object.
	/// Any other value leaves every route and delivery object as it was.
	/// </summary>
	public static int level_dostavka;
	
	public static bool active_controls2;
	
	
	public GameObject[] dostavka_track;
	/// <summary>
	/// Holds 1 after a delivery until the next Start clears it; being static, it is one value
	/// shared by every instance and survives scene loads.
	/// </summary>
	public static int finish_dostavka;
	
	public GameObject[] dostavka_object;
public static int POINT_ENTITY_D;
	
	public GameObject[] hide_hud;
	
	
	/// <summary>
	/// Cargo choice from 1 to 6; value n shows gruz_obj[n-1], so gruz_obj needs six entries.
	/// </summary>
	public static int gruz_random;
	public GameObject[] gruz_obj;
	
	private void Start () 
	{
		CarControllerV2.motorInput=0;//автомобиль должен остановиться
		finish_dostavka = 0;//нужно обнулять финишную переменную, чтобы при выборе нового задания все смещалось автомаически в нужные настройки
	CHECKPOINT_MODES.active_controls = true;// отображаем удержание кнопки для респа в миссии
	// Copies level_dostavka into POINT_ENTITY_D, so level 3 gives 3; a value outside 1 to 5 keeps
	// whatever POINT_ENTITY_D held before.
	if (level_dostavka==1) { POINT_ENTITY_D = 1; }
		if (level_dostavka==2) { POINT_ENTITY_D = 2; }
		if (level_dostavka==3) { POINT_ENTITY_D = 3; }
		if (level_dostavka==4) { POINT_ENTITY_D = 4; }
		if (level_dostavka==5) { POINT_ENTITY_D = 5; }
		// Each cargo branch enables one entry and disables the other five, so gruz_random 4 shows
		// only gruz_obj[3].
		if (gruz_random==1) 
		{ gruz_obj[0].SetActive(true);
		  gruz_obj[1].SetActive(false);
		  gruz_obj[2].SetActive(false);
		  gruz_obj[3].SetActive(false);
		  gruz_obj[4].SetActive(false);
		  gruz_obj[5].SetActive(false);
		}
		
		if (gruz_random==2) 
		{ gruz_obj[0].SetActive(false);
		  gruz_obj[1].SetActive(true);
		  gruz_obj[2].SetActive(false);
		  gruz_obj[3].SetActive(false);
		  gruz_obj[4].SetActive(false);
		  gruz_obj[5].SetActive(false);
		}
		
		if (gruz_random==3) 
		{ gruz_obj[0].SetActive(false);
		  gruz_obj[1].SetActive(false);
		  gruz_obj[2].SetActive(true);
		  gruz_obj[3].SetActive(false);
		  gruz_obj[4].SetActive(false);
		  gruz_obj[5].SetActive(false);
		}
		
		if (gruz_random==4) 
		{ gruz_obj[0].SetActive(false);
		  gruz_obj[1].SetActive(false);
		  gruz_obj[2].SetActive(false);
		  gruz_obj[3].SetActive(true);
		  gruz_obj[4].SetActive(false);
		  gruz_obj[5].SetActive(false);
		}	
		if (gruz_random==5) 
		{ gruz_obj[0].SetActive(false);
		  gruz_obj[1].SetActive(false);
		  gruz_obj[2].SetActive(false);
		  gruz_obj[3].SetActive(false);
		  gruz_obj[4].SetActive(true);
		  gruz_obj[5].SetActive(false);
		}
		
		if (gruz_random==6) 
		{ gruz_obj[0].SetActive(false);
		  gruz_obj[1].SetActive(false);
		  gruz_obj[2].SetActive(false);
		  gruz_obj[3].SetActive(false);
		  gruz_obj[4].SetActive(false);
		  gruz_obj[5].SetActive(true);
		}
		
	// Same pattern for routes: level 2 shows only dostavka_track[1]; every branch touches all five
	// indexes, so the array needs five entries.
	if (level_dostavka==1) 
		{ dostavka_track[0].SetActive(true); 
		 
		
		dostavka_track[1].SetActive(false); 
		dostavka_track[2].SetActive(false); 
		dostavka_track[3].SetActive(false); 
		dostavka_track[4].SetActive(false); 
		}
		
	if (level_dostavka==2) 
		{ dostavka_track[0].SetActive(false); 
		dostavka_track[1].SetActive(true); 
		dostavka_track[2].SetActive(false); 
		dostavka_track[3].SetActive(false); 
		dostavka_track[4].SetActive(false); 
		}
		
		
		
	if (level_dostavka==3) 
		{ dostavka_track[0].SetActive(false); 
		dostavka_track[1].SetActive(false); 
		dostavka_track[2].SetActive(true); 
		dostavka_track[3].SetActive(false); 
		dostavka_track[4].SetActive(false); 
		}
		
	if (level_dostavka==4) 
		{ dostavka_track[0].SetActive(false); 
		dostavka_track[1].SetActive(false); 
		dostavka_track[2].SetActive(false); 
		dostavka_track[3].SetActive(true); 
		dostavka_track[4].SetActive(false); 
		}
		
	if (level_dostavka==5) 
		{ dostavka_track[0].SetActive(false); 
		dostavka_track[1].SetActive(false); 
		dostavka_track[2].SetActive(false); 
		dostavka_track[3].SetActive(false); 
		dostavka_track[4].SetActive(true); 
		}	
	}
	
	void OnTriggerEnter(Collider other) 
    {
// The collider name must match exactly and speed must be under 5. Only entry is handled, so a car
// that enters at speed 6 and brakes inside does not finish until it leaves and comes back in.
if (other.gameObject.name == "chek_dostavka1" & CarControllerV2.Speed<5 )
		{
		// Level n hides dostavka_object[n-1]; for a level outside 1 to 5 the finish flag stays 0.
		if (level_dostavka==1) 
			{  dostavka_object[0].SetActive(false);  
			   finish_dostavka = 1;  
			}
		if (level_dostavka==2) 
			{  dostavka_object[1].SetActive(false);  
			   finish_dostavka = 1;  
			}
		if (level_dostavka==3) 
			{  dostavka_object[2].SetActive(false); 
			    finish_dostavka = 1;  
			}
		if (level_dostavka==4) 
			{  dostavka_object[3].SetActive(false); 
			   finish_dostavka = 1;  
				}
		if (level_dostavka==5) 
			{  dostavka_object[4].SetActive(false); 
			   finish_dostavka = 1; 
			   }
		
		}
}
	

	void Update () 
	{
		
	}
}
