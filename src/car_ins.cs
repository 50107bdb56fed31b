using UnityEngine;

/// <summary>
/// Spawns the chosen car here as the one child of parent; the choice is kept in PlayerPrefs
/// "car_index", so a race spawns the car chosen in the garage.
/// </summary>
public class car_ins : MonoBehaviour {

	public GameObject[] cars = new GameObject[0];
	public GameObject parent;

	void Start () {
		instance();
	}

	public void instance(){
		// The car standing there is detached first, as apoilers does with spoilers.
		if (parent.transform.childCount > 0) {
			Transform old = parent.transform.GetChild(0);
			old.parent = null;
			Destroy(old.gameObject);
		}
		GameObject car = Instantiate(cars[PlayerPrefs.GetInt("car_index")], transform.position, transform.rotation);
		car.transform.parent = parent.transform;
	}

	public void change_next(){
		int i = PlayerPrefs.GetInt("car_index") + 1;
		if (i >= cars.Length) {
			i = 0;
		}
		PlayerPrefs.SetInt("car_index", i);
		instance();
	}

	public void change_pre(){
		int i = PlayerPrefs.GetInt("car_index") - 1;
		if (i < 0) {
			i = cars.Length - 1;
		}
		PlayerPrefs.SetInt("car_index", i);
		instance();
	}
}
