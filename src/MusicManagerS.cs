/*
 * Plays random clips from songs on this object's AudioSource, driven each frame by static flags.
 * Play_radio 1 pauses and swaps the on/off buttons; 2 or more wraps back to 0, and at 0 a new
 * random clip starts whenever nothing is playing. pause_music 0 mutes, and Next_radio_tracks 1 or
 * releasing T picks another clip while playing.
 */
using UnityEngine;

public class MusicManagerS : MonoBehaviour {

	public AudioClip[] songs;
	public static int Play_radio=0;//кнопка вкл.выкл. радио
	public static GameObject play_radio_mms;
	int curentsongs=0;
	public static int Next_radio_tracks;
	public GameObject On_radio_but;
	public GameObject Off_radio_but;
	public static int pause_music;
	
	// Use this for initialization
	void Start () {
		Play_radio = 0;
		pause_music = 1;
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log("music"+ curentsongs);
				if(Next_radio_tracks==1 && audio.isPlaying )
				{ 
					
						curentsongs++;
						if(curentsongs >= songs.Length)
						{
							curentsongs=0;
						}
				// The clip comes from Random.Range over the whole array; curentsongs only counts
				// and is logged.
				audio.clip = songs[Random.Range(0, songs.Length)];
				audio.Play();
						Next_radio_tracks=0;
				}	
				
				if(Input.GetKeyUp(KeyCode.T)&& audio.isPlaying )
				{ 
					
						curentsongs--;
						if(curentsongs >= songs.Length)
						{
							curentsongs=0;
						}
				audio.clip = songs[Random.Range(0, songs.Length)];
				audio.Play();
				}	
			// After the wrap to 0, the paused source is not playing, so the check at the bottom of
			// this frame starts a fresh random clip.
			if(Play_radio>=2)
			 { Play_radio=0; 
				 On_radio_but.SetActive(true);
				 Off_radio_but.SetActive(false);
		      }
			
			
				
				
				if(Play_radio==1)
				{
				audio.Pause();
					On_radio_but.SetActive(false);
					Off_radio_but.SetActive(true);
				
				}
				
				
				
				if(pause_music==0)
				{
				 audio.mute=true;
				}
				else
				{
				audio.mute=false;
				}
				
				
				
				if( Play_radio==0 && !audio.isPlaying)
				{
					
					curentsongs++;
						if(curentsongs >= songs.Length)
						{
							curentsongs=0;
						}
				audio.clip = songs[Random.Range(0, songs.Length)];
				audio.Play();
				}
	}
}
