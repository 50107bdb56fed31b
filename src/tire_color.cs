/*
 * Sets the tire material to a random HSV color when colorable is true.
 */
using UnityEngine;

public class tire_color : MonoBehaviour {


	public Material color_of_tire;
	public bool colorable = true;
	public void change(){
		if (colorable) {
			color_of_tire.color = Random.ColorHSV ();
		}
	}
}
