/*
 * Ends a drift race. check runs every physics step. Once a lap is counted or timemode is set, it
 * stops drifting and asks timer.ok() whether the run succeeded. On success it pays 250 coins,
 * shows ok_or_cont and unlocks the next level; otherwise it shows restart_or_cont. Either way it
 * then pauses time and mutes audio, and Start undoes the pause for the next run.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class lap : MonoBehaviour {

	public GameObject[] cubes  = new GameObject[8];
	public  int index;

	public  GameObject dontgoback;
	public int lap_count;
	public bool done2 = true;
	public bool done3 = true;
	public  GameObject canvas;
	public GameObject scoretext;
	public GameObject driftscoretext;
	public GameObject coin;
	public GameObject scoretext2;
	public GameObject coin2;
	public GameObject ok_or_cont;
	public GameObject restart_or_cont;
	private float volume;
	public bool timemode;
	public bool done;

	void Start(){
		Time.timeScale = 1;
		volume = AudioListener.volume;



		// driftmode 2 switches off every checkpoint collider and dontgoback's, so no checkpoint
		// trigger can fire.
		if(PlayerPrefs.GetInt("driftmode") == 2) {
			for (int i = 0; i < cubes.Length; ++i){
				cubes[i].GetComponent<BoxCollider>().enabled = false;
			}
			dontgoback.GetComponent<BoxCollider>().enabled = false;
		}
	}


	void FixedUpdate()
	{
		// Reaching checkpoint 7 makes dontgoback a trigger again.
		if (index == 7) {
			dontgoback.GetComponent<BoxCollider>().isTrigger = true; 
		}
		check();
	}
	
	public void check () {
		// This branch runs once, since it clears done2.
		if(done && done2){
			
			
			scoretext.GetComponent<Text>().text = driftscoretext.GetComponent<Text>().text;
			coin.GetComponent<Text>().text = "+250";
			PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 250);
			ok_or_cont.SetActive(true);

			{
				// Chapters from 21 advance "level2" and lower ones advance "level". Progress rises
				// only when the played chapter is the newest unlocked one: chapter 23 with level2
				// at 2 sets it to 3, while replaying chapter 22 changes nothing.
				if(PlayerPrefs.GetInt("chapter") >= 21)
				{
					if(PlayerPrefs.GetInt("chapter") - 21 == PlayerPrefs.GetInt("level2"))
					{
						PlayerPrefs.SetInt("level2",PlayerPrefs.GetInt("chapter") - 20);			
					}
				}else {
					if(PlayerPrefs.GetInt("chapter") - 11 == PlayerPrefs.GetInt("level"))
					{
						PlayerPrefs.SetInt("level",PlayerPrefs.GetInt("chapter") - 10);			
					}
				}
			}


			
			Time.timeScale = 0;
			scoretext2.GetComponent<Text>().text = driftscoretext.GetComponent<Text>().text;
			scoretext.GetComponent<Text>().text = driftscoretext.GetComponent<Text>().text;

			AudioListener.volume = 0;
			done2 = false;
			return;
			
		}if( lap_count >= 1 || timemode ){
			
			// done3 makes this run once; clearing done2 also keeps the first branch from running
			// later.
			if (done3) {
				
				
				done3 = false;
				done2 = false;

				canvas.GetComponent<DriftManager> ().isDrifting = false;
				
				if (canvas.GetComponent<timer>().ok()) { 
					
					
					scoretext.GetComponent<Text>().text = driftscoretext.GetComponent<Text>().text;
					coin.GetComponent<Text>().text = "+250";
					PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 250);
					ok_or_cont.SetActive(true);

					{
						if(PlayerPrefs.GetInt("chapter") >= 21)
						{
							if(PlayerPrefs.GetInt("chapter") - 21 == PlayerPrefs.GetInt("level2"))
							{
								PlayerPrefs.SetInt("level2",PlayerPrefs.GetInt("chapter") - 20);			
							}
						}else {
							if(PlayerPrefs.GetInt("chapter") - 11 == PlayerPrefs.GetInt("level"))
							{
								PlayerPrefs.SetInt("level",PlayerPrefs.GetInt("chapter") - 10);			
							}
						}
					}
					
					
					
				} else {
					
					
					coin2.GetComponent<Text>().text = "+0";
					restart_or_cont.SetActive(true);
					scoretext2.GetComponent<Text>().text = driftscoretext.GetComponent<Text>().text;
					
				}
				
				
				// With timeScale at 0, Unity stops calling FixedUpdate, so check stops too until
				// the scale is reset, as Start does.
				Time.timeScale = 0;
				scoretext2.GetComponent<Text>().text = driftscoretext.GetComponent<Text>().text;
				scoretext.GetComponent<Text>().text = driftscoretext.GetComponent<Text>().text;
				
				AudioListener.volume = 0;
				
				
				
			}
			
			
		}
		
	}

	public void time(){
		canvas.GetComponent<timer> ().min = 5;
	}

	public void openvolume(){
		// A saved "sound_mute" below 0.5 keeps audio muted; otherwise volume returns to full.
		if (PlayerPrefs.GetFloat("sound_mute") < 0.5f){
		AudioListener.volume =  0;
		}else{
		AudioListener.volume =  1;
		}
	}
}
