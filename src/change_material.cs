using UnityEngine;

public class change_material : MonoBehaviour {

	public Material car_material;
	public void change(){
		// Changes the shared paint material, as tire_color does for tyres.
		car_material.color = Random.ColorHSV ();
	}
}
