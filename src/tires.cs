/*
 * Holds the tyre prefabs; the array is empty until it is filled in.
 */
using UnityEngine;

public class tires : MonoBehaviour {

	public GameObject[] tire = new GameObject[0];
}
