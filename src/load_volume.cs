/*
 * Restores and toggles saved audio settings. A "sound_mute" value at or below 0.5, which is also
 * what an unset key reads as, mutes everything through AudioListener. "sound_music" sets the music
 * AudioSource volume, and the music and sound buttons show on or off sprites to match.
 */
using UnityEngine;
using UnityEngine.UI;

public class load_volume : MonoBehaviour {

	public GameObject source;
	public  Sprite m_on;
	public  Sprite m_off;
	public  Sprite s_on;
	public  Sprite s_off;
	public  GameObject music;
	public  GameObject sound;

	public GameObject listener;
	private float music_volume;
	
	void Start(){



		music_volume = PlayerPrefs.GetFloat ("sound_music");
		


		
		if (PlayerPrefs.GetFloat("sound_mute") <= 0.5f){
			music.GetComponent<Image>().sprite = m_off;
			sound.GetComponent<Image>().sprite = s_off; 
			AudioListener.volume = 0;
			
		}else {
			
			// The music icon shows on only at a saved volume of 1 or more.
			if(music_volume < 1.0f){
				music.GetComponent<Image>().sprite = m_off;
			}else{
				music.GetComponent<Image>().sprite = m_on;
			}
			
			sound.GetComponent<Image>().sprite = s_on;
			AudioListener.volume = 1;	
			
		
			// The music volume is applied only when not muted.
			source.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat ("sound_music");
		}	

	}
	
	public void change_music(){
		

		// While muted, switching music does nothing.
		if (PlayerPrefs.GetFloat("sound_mute") <= 0.5f){
			
			
		}else{
			
			// A saved volume under 0.1 counts as off; switching on restores the value read at
			// start, or full volume if music was already off then.
			if(PlayerPrefs.GetFloat("sound_music") < 0.1f){
				music.GetComponent<Image>().sprite = m_on;
				if(music_volume < 0.1f){
					music_volume = 1;
				}

				source.GetComponent<AudioSource>().volume = music_volume;
				PlayerPrefs.SetFloat("sound_music", music_volume);

			}else{
				music.GetComponent<Image>().sprite = m_off;

				
				source.GetComponent<AudioSource>().volume = 0;

				
				PlayerPrefs.SetFloat("sound_music", 0);
			}
			
		}	
	}
	
	public void change_sound(){
		// Unmuting also runs change_music, which flips music too: a saved music volume of 1
		// becomes 0.
		if (PlayerPrefs.GetFloat("sound_mute") <= 0.5f){
			sound.GetComponent<Image>().sprite = s_on;
			AudioListener.volume =  1;
			PlayerPrefs.SetFloat("sound_mute", 1);
			change_music();
		}else{
			AudioListener.volume =  0;
			PlayerPrefs.SetFloat("sound_mute", 0);
			music.GetComponent<Image>().sprite = m_off;
			sound.GetComponent<Image>().sprite = s_off; 
		}
		

		
	}
}
