/*
 * Keeps this GameObject alive across scene loads from the moment it awakes.
 */
using UnityEngine;

public class dont_destroy : MonoBehaviour {

	void Awake(){
		DontDestroyOnLoad (transform.gameObject);
	}
}
