using UnityEngine;

/// <summary>
/// Applies the menu sound toggle every frame; values other than 0 or 1 leave the last state.
/// </summary>
public class OnOffSounds : MonoBehaviour {

	public GameObject Music_Listern;
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Menu.Sounds_ON_OFF==0)
		{
			AudioListener.volume = 0;
			// Music_Listern must carry an AudioListener component.
			Music_Listern.GetComponent<AudioListener>().enabled = false;
		}
		 if(Menu.Sounds_ON_OFF==1)
		{
			AudioListener.volume = 1;
			Music_Listern.GetComponent<AudioListener>().enabled = true;
		}
		
		
	}
}
