/*
 * Spawns the next tire prefab from the tires object's array as a child here; K removes it, and L
 * and change_tire swap it for the next one.
 */
using UnityEngine;

public class tire_ins : MonoBehaviour {

	public GameObject tires;
	GameObject tire;
	public int index;
	string name;


	// Use this for initialization
	void Start () {
		name = gameObject.name;
		index = PlayerPrefs.GetInt ("tire_index");
		instire ();
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.K)) {
			desttire ();
		}
		if (Input.GetKeyDown (KeyCode.L)) {
			desttire ();
			instire ();
		}
	}
	public void change_tire(){
		desttire ();
		instire ();
		// Saves index-1 because instire increments before spawning, so the next Start respawns
		// this same tire.
		PlayerPrefs.SetInt ("tire_index", index-1);
		
		}
	void instire (){
		// Wraps to 0 after the last entry: with 4 tires, index 3 becomes 0.
		if (index != tires.GetComponent<tires> ().tire.Length - 1) {
			index = index + 1;
		} else {
			index = 0;
		}
		tire = Instantiate (tires.GetComponent<tires> ().tire[index], transform.position, transform.rotation);
		tire.transform.parent = gameObject.transform;
		rotatetire ();
	}

	void desttire (){
		Transform child;
		// With no tire left (K removed it), there is nothing to remove.
		if (transform.childCount < 2) {
			return;
		}
		child = transform.GetChild (1);
		// Unparented first because Destroy waits until the end of the frame, and the old tire
		// would otherwise still count as a child.
		child.parent = null;
		Destroy (child.gameObject);
	}
	void rotatetire(){
		if (name == "br" || name == "fr") {
			tire.transform.Rotate (0, 180f, 0);
		}
	}


}
