/*
 * Calls instance() on ins_point's car_ins component whenever a collider on layer 8 enters this
 * trigger.
 */
using UnityEngine;

public class fall_sea : MonoBehaviour {

	public  GameObject ins_point;
	void OnTriggerEnter(Collider c) {
		if (c.gameObject.layer == 8){
			ins_point.GetComponent<car_ins> ().instance();

		}

	}
	
	
}
