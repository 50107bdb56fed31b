/*
 * Opens as many buttons as the saved "level" plus one, hiding their child 1, and locks the rest.
 */
using UnityEngine;
using UnityEngine.UI;


public class level : MonoBehaviour {

	private int last_chapter;
	public  GameObject[] levels  = new GameObject[0];
	void Start () {
		
		last_chapter = PlayerPrefs.GetInt("level") + 11;
		// For example, "level" 2 gives 13, so 3 buttons open; 9 gives 20, which is clamped, so
		// only 9 open.
		if (last_chapter == 20) {
			last_chapter = 19;
		}
		
		for (int i = 0; i < last_chapter - 10 ; ++i) {  
			levels [i].transform.GetChild (1).gameObject.SetActive (false);
			levels[i].GetComponent<Button>().interactable = true; 
		}
		
		for (int i = last_chapter - 10; i < levels.Length ; ++i) {  
			levels [i].transform.GetChild (1).gameObject.SetActive (true);
			levels[i].GetComponent<Button>().interactable = false; 
		}
	}
}
