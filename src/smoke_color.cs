/*
 * Gives the smoke material a random opaque colour on each change_smoke call.
 */
using UnityEngine;

public class smoke_color : MonoBehaviour {

	public Material smoke;
	public void change_smoke(){
		smoke.color = Random.ColorHSV ();
	}
}
