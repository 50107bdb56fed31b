using UnityEngine;
using UnityEngine.SceneManagement;

public class in_garage : MonoBehaviour {

	public string garagename = "garage";
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	// While the active scene is the garage, player control of this car is switched off every
	// frame.
	if(SceneManager.GetActiveScene().name == garagename)
		{
			gameObject.GetComponent <RCC_CarControllerV3>().canControl = false;
		}
	}
}
