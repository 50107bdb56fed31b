/*
 * Checkpoint trigger: each layer-8 entry moves lap's index by one step, and index 0 counts a lap
 * once wall's dgb flag is set.
 */
using UnityEngine;

public class lab_cube : MonoBehaviour {

	public  int index;
	public  GameObject lap;
	public  GameObject wall;
	public bool dgb;
	
	void OnTriggerEnter (Collider c) {
		if (c.gameObject.layer == 8){ 
			if (index == 8) {
				
				dgb = true;
				return;
				
			} else if (index == 0) {
				
				if (wall.GetComponent<lab_cube> ().dgb) {
					lap.GetComponent<lap> ().lap_count++;
					lap.GetComponent<lap> ().check ();
					wall.GetComponent<lab_cube> ().dgb = false;
					lap.GetComponent<lap> ().check ();
				}
				
				
				lap.GetComponent<lap>().index = index;
				wall.GetComponent<BoxCollider>().isTrigger = false;
				
				
			} else if (lap.GetComponent<lap>().index + 1 == index) {
				
				// Only a neighbouring index is recorded: with lap.index at 3, cube 4 or 2 is
				// taken, but cube 6 is ignored.
				lap.GetComponent<lap>().index = index;
				
				
				
			}else if (lap.GetComponent<lap>().index - 1 == index) {
				
				lap.GetComponent<lap>().index = index;
				
			}
		// Every entry except at index 8 makes wall's collider solid.
		wall.GetComponent<BoxCollider>().isTrigger = false;

		}
	}

}
