/*
 * Keeps the sound settings UI and PlayerPrefs in step: Start loads the saved mute flag and slider
 * values, and the handlers save changes and apply them to audio.
 */
using UnityEngine;
using UnityEngine.UI;



public class volume : MonoBehaviour {

	public AudioSource[] sources;
	public GameObject master;
	public GameObject music;
	public GameObject sfx;
	public GameObject camera;
	// Use this for initialization
	void Start () {
		// An unset key reads as 0, so the toggle starts on.
		if (PlayerPrefs.GetFloat ("sound_mute") == 0f) {
			master.GetComponent<Toggle> ().isOn = true;
		} else {
			master.GetComponent<Toggle> ().isOn = false;
		}
		mute ();
		music.GetComponent<Slider>().value = PlayerPrefs.GetFloat("sound_music");
		sfx.GetComponent<Slider> ().value = PlayerPrefs.GetFloat ("sound_sfx");
	
	}
	
	public void change_music (){
		PlayerPrefs.SetFloat ("sound_music", music.GetComponent<Slider> ().value);
		camera.GetComponent<AudioSource> ().volume = music.GetComponent<Slider> ().value;
	
	}

	public void change_sfx (){
		PlayerPrefs.SetFloat ("sound_sfx", sfx.GetComponent<Slider> ().value);
		// Every listed source gets the same slider value; with an empty array the value is only
		// saved.
		for (int i = 0; i < sources.Length; i++) {
			sources[i].volume = sfx.GetComponent<Slider> ().value;
		}
	}

	public void mute(){
		// Toggle on means muted: it sets listener volume to 0 and stores 0, the value Start reads
		// back as on.
		if (master.GetComponent<Toggle> ().isOn == false) {
			PlayerPrefs.SetFloat ("sound_mute", 1f);
			AudioListener.volume = 1;

		} else {
			AudioListener.volume = 0;
			PlayerPrefs.SetFloat ("sound_mute", 0f);
		}


	
	}

	}
