/*
 * At start, deactivates every object in lights unless the active scene is named "garage".
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class disable_lights : MonoBehaviour {

	public  GameObject[] lights = new GameObject[0];
	// Use this for initialization
	void Start () {
		if (SceneManager.GetActiveScene().name != "garage")
		{
			for (int i = 0; i < lights.Length; i++)
			{
				lights[i].SetActive(false);
			}
		}
	}
	

}
