/*
 * Sets the up or down flag on the RCC_CarControllerV3 of parent's first child.
 */
using UnityEngine;

public class manual_gear : MonoBehaviour {

	public  GameObject parent;

	public void gear_up(){

		parent.transform.GetChild(0).GetComponent <RCC_CarControllerV3> ().up = true;

	}

	public void gear_down(){
		
		parent.transform.GetChild(0).GetComponent <RCC_CarControllerV3> ().down = true;
	}

}
