/*
 * Hides mainmenu at start and again each time this component is enabled.
 */
using UnityEngine;

public class disable_mainmenu : MonoBehaviour {

	public  GameObject mainmenu;
	
	// Use this for initialization
	void Start () {
		mainmenu.SetActive(false);
	}
	
	void OnEnable () 
	{
		mainmenu.SetActive(false);	
	}
}
