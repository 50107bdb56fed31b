/*
 * Applies the saved gear mode. Outside the garage, "gear" 0, which is also what an unset key reads
 * as, means automatic and anything else manual; the choice is mirrored on the toggle, on the
 * RCC_Settings instance and in the auto or manual gear UI. In the garage it forces automatic with
 * auto reverse. change is the toggle's handler and saves 0 or 1 for the next scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class gear : MonoBehaviour {

	public RCC_Settings RCCSettings { get { return RCC_Settings.Instance; } }
	public  GameObject auto_gear;
	public  GameObject man_gear;
	public  GameObject toogle;
	// Use this for initialization
	void Start () {	

		if(SceneManager.GetActiveScene().name != "garage")
		{	
			if (PlayerPrefs.GetInt("gear") == 0)
			{
				toogle.GetComponent<Toggle>().isOn = true;
				RCCSettings.useAutomaticGear = true;
				RCCSettings.autoReverse = false;
				auto_gear.SetActive(true);
				man_gear.SetActive(false);
			}
			else
			{
				toogle.GetComponent<Toggle>().isOn = false;
				RCCSettings.useAutomaticGear = false;
				RCCSettings.autoReverse = false;
				auto_gear.SetActive(false);
				man_gear.SetActive(true);
			}
		}else{RCCSettings.useAutomaticGear = true;RCCSettings.autoReverse = true;}

	}

	public void change(){

		if(toogle.GetComponent<Toggle>().isOn){
			PlayerPrefs.SetInt("gear",0);
			RCCSettings.useAutomaticGear = true;
			auto_gear.SetActive(true);
			man_gear.SetActive(false);

		}else if(!toogle.GetComponent<Toggle>().isOn){
			PlayerPrefs.SetInt("gear",1);
			RCCSettings.useAutomaticGear = false;
			auto_gear.SetActive(false);
			man_gear.SetActive(true);
		}
	}


}
