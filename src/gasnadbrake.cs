/*
 * Holds drive, steer and brake input as -1, 0 or 1, set by the button handlers below.
 */
using UnityEngine;

public class gasnadbrake : MonoBehaviour {

	public float drive;
	public float steer;
	public float breakk;
	void Start(){
		drive = 0;
		steer = 0;
		breakk = 0;
	}

	/// <summary>
	/// Resetting on each enable keeps an input held before disabling from carrying over.
	/// </summary>
	void OnEnable()
	{
		drive = 0;
		steer = 0;
		breakk = 0;
	}


	public void forwardon(){
		drive = 1;
	}

	public void driveoff(){
		drive = 0;
	}

	public void reverseon(){
		drive = -1;
	}
	
	public void righton(){
		steer = 1;
	}
	
	public void steeroff(){
		steer = 0;
	} 

	public void lefton(){
		steer = -1;
	}

	public void breakon(){
		breakk = 1;
	}
	
	public void breakoff(){
		breakk = 0;
	}

}
