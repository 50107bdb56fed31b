using UnityEngine;

public class load_level : MonoBehaviour {

	public void loadlevel1(){
		// Loads scenes by build index 1 or 2.
		Application.LoadLevel (1);
	}

	public void loadlevel2(){
		Application.LoadLevel (2);
	}
}
