/*
 * Loads the scene at build index 0 when mainmenu is called.
 */
using UnityEngine;

public class main_emnu : MonoBehaviour {

	public void mainmenu () {
		Application.LoadLevel (0);	
	}

}
