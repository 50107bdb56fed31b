using UnityEngine;

public class gasnadbrake : MonoBehaviour {

	public float drive;
	public float steer;
	public float breakk;
	void Start(){
		// All inputs are reset on start and on enable, so no input stays held across re-enables.
		drive = (float)0;
		steer = (float)0;
		breakk = (float)0;
	}

	void OnEnable()
	{
		drive = (float)0;
		steer = (float)0;
		breakk = (float)0;
	}


	public void forwardon(){
		// Drive is 1 forward, -1 reverse, 0 off; steer is 1 right, -1 left, 0 centered.
		drive = (float)1;
	}

	public void driveoff(){
		drive = (float)0;
	}

	public void reverseon(){
		drive = (float)-1;
	}
	
	public void righton(){
		steer = (float)1;
	}
	
	public void steeroff(){
		steer = (float)0;
	} 

	public void lefton(){
		steer = (float)-1;
	}

	public void breakon(){
		breakk = (float)1;
	}
	
	public void breakoff(){
		breakk = (float)0;
	}

}
