/*
 * Loads, saves and applies a per-car gear count and rev-cutter setting for the RCC_CarControllerV3
 * on parent's first child. The car is told apart by that child's instance name, and its
 * PlayerPrefs keys are that name without "(Clone)" plus "-gear" or "-cut". Start restores the
 * values into the slider and cutter toggle. gear_count reads them back, saves them and applies
 * them to the car, and Update calls it during the first 60 frames.
 */
using UnityEngine;
using UnityEngine.UI;

public class gear_coun_cutter : MonoBehaviour {
	
	public  GameObject parent;
	public  GameObject slider;
	public  GameObject gear_text;
	public  GameObject cutter;
	private int cut;
	
	private int index;
	private int x;
	// Use this for initialization
	public void Start () {
		// An unrecognised child name leaves index and cut at 0, so the car gets the defaults
		// below.
		if (parent.transform.GetChild(0).gameObject.name == "1-m3(Clone)") {

			index = PlayerPrefs.GetInt("1-m3-gear");
			cut = PlayerPrefs.GetInt("1-m3-cut");
			
		} else if (parent.transform.GetChild(0).gameObject.name == "2-m3(Clone)") {

			index = PlayerPrefs.GetInt("2-m3-gear");
			cut = PlayerPrefs.GetInt("2-m3-cut");

		} else if (parent.transform.GetChild(0).gameObject.name == "3-m3(Clone)") {

			index = PlayerPrefs.GetInt("3-m3-gear");
			cut = PlayerPrefs.GetInt("3-m3-cut");
			
		} else if (parent.transform.GetChild(0).gameObject.name == "5-m4(Clone)") {

			index = PlayerPrefs.GetInt("5-m4-gear");
			cut = PlayerPrefs.GetInt("5-m4-cut");
			
		} else if (parent.transform.GetChild(0).gameObject.name == "6-m5(Clone)") {

			index = PlayerPrefs.GetInt("6-m5-gear");
			cut = PlayerPrefs.GetInt("6-m5-cut");
			
		} else if (parent.transform.GetChild(0).gameObject.name == "7-m5(Clone)") {

			index = PlayerPrefs.GetInt("7-m5-gear");
			cut = PlayerPrefs.GetInt("7-m5-cut");

		} else if (parent.transform.GetChild(0).gameObject.name == "16-z4(Clone)") {

			index = PlayerPrefs.GetInt("16-z4-gear");
			cut = PlayerPrefs.GetInt("16-z4-cut");

		}
	
		
		// A stored gear count of 0, which is also what an unset key reads as, means 5 gears.
		if(index == 0){index = 5;}
		
		
		// With the cutter on, maxEngineRPM is 5000; with it off, 7500.
		if (cut == 1) {
			parent.transform.GetChild(0).GetComponent <RCC_CarControllerV3> ().maxEngineRPM = 5000;
			cutter.GetComponent<Toggle> ().isOn = true;
		} else {
			parent.transform.GetChild(0).GetComponent <RCC_CarControllerV3> ().maxEngineRPM = 7500;
			cutter.GetComponent<Toggle> ().isOn = false;
		}
		
		
		// The first gear_count call in Update reads this value back from the slider.
		slider.GetComponent<Slider> ().value = index;
		parent.transform.GetChild(0).GetComponent <RCC_CarControllerV3>().totalGears = index;
	
	}
	
	// Update is called once per frame
	void Update () {
		// gear_count runs on the first 60 frames only (x from 0 to 59), picking up slider and
		// toggle values set after Start.
		if(x < 60){
			gear_count();
		}
		x++;
	}
	
	public void gear_count () {
		
		
		// The cast drops any fraction, so a slider value of 4.7 gives 4 gears.
		int q = (int)slider.GetComponent<Slider> ().value;
		if (cutter.GetComponent<Toggle> ().isOn) {
			cut = 1;
		} else {
			cut = 0;
		}
		
		
		
		
		// A name matching none of these saves nothing, but the values below are still applied to
		// the car.
		if (parent.transform.GetChild(0).gameObject.name == "1-m3(Clone)") {
			
			
			PlayerPrefs.SetInt("1-m3-gear", q);
			PlayerPrefs.SetInt("1-m3-cut", cut);
			
		} else if (parent.transform.GetChild(0).gameObject.name == "2-m3(Clone)") {
			
			PlayerPrefs.SetInt("2-m3-gear", q);
			PlayerPrefs.SetInt("2-m3-cut", cut);
			
		} else if (parent.transform.GetChild(0).gameObject.name == "3-m3(Clone)") {
			
			PlayerPrefs.SetInt("3-m3-gear", q);
			PlayerPrefs.SetInt("3-m3-cut", cut);
			
		} else if (parent.transform.GetChild(0).gameObject.name == "5-m4(Clone)") {
			
			PlayerPrefs.SetInt("5-m4-gear", q);
			PlayerPrefs.SetInt("5-m4-cut", cut);
			
		} else if (parent.transform.GetChild(0).gameObject.name == "6-m5(Clone)") {
			
			PlayerPrefs.SetInt("6-m5-gear", q);
			PlayerPrefs.SetInt("6-m5-cut", cut);
			
		} else if (parent.transform.GetChild(0).gameObject.name == "7-m5(Clone)") {
			
			PlayerPrefs.SetInt("7-m5-gear", q);
			PlayerPrefs.SetInt("7-m5-cut", cut);
			
		} else if (parent.transform.GetChild(0).gameObject.name == "16-z4(Clone)") {
			
			PlayerPrefs.SetInt("16-z4-gear", q);
			PlayerPrefs.SetInt("16-z4-cut", cut);
			
		}
		
		
		
		if (cut == 1) {
			parent.transform.GetChild(0).GetComponent <RCC_CarControllerV3> ().maxEngineRPM = 5000;
		} else {
			parent.transform.GetChild(0).GetComponent <RCC_CarControllerV3> ().maxEngineRPM = 7500;
		}
		
		
		
		
		
		
		gear_text.GetComponent<Text> ().text = q.ToString ();
		parent.transform.GetChild(0).GetComponent <RCC_CarControllerV3>().totalGears = q;
		
		
		
	}
}
