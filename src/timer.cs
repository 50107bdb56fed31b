using UnityEngine;

/// <summary>
/// The race clock: counts down from min minutes in scaled time.
/// </summary>
public class timer : MonoBehaviour {

	public float min;
	private float passed;

	void Update () {
		passed += Time.deltaTime;
	}

	// True while time is left.
	public bool ok () {
		return passed < min * 60;
	}
}
