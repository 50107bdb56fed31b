using UnityEngine;

public class load_level : MonoBehaviour {

	public void loadlevel1(){
		// Loads scenes by build index 1 or 2.
		Application.LoadLevel (1);
	}

	public void loadlevel2(){
		Application.LoadLevel (2);
	}

	public void loadchapter(int chapter){
		// The level select buttons: lap reads "chapter" to unlock the next level.
		PlayerPrefs.SetInt("chapter", chapter);
		Application.LoadLevel (chapter);
	}
}
