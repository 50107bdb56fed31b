/*
 * Works like level but is driven by "level2", with chapters numbered from 21.
 */
using UnityEngine;
using UnityEngine.UI;

public class level2 : MonoBehaviour {

	private int last_chapter;
	public  GameObject[] levels  = new GameObject[0];
		void Start () {

			last_chapter = PlayerPrefs.GetInt("level2") + 21;
			// "level2" 3 gives 24 and 4 open buttons; 4 gives 25, which is clamped, so 4 stay
			// open.
			if (last_chapter == 25) {
				last_chapter = 24;
			}

			for (int i = 0; i < last_chapter - 20 ; ++i) {  
				levels [i].transform.GetChild (1).gameObject.SetActive (false);
				levels[i].GetComponent<Button>().interactable = true; 
			}
			
			for (int i = last_chapter - 20; i < levels.Length ; ++i) {  
				levels [i].transform.GetChild (1).gameObject.SetActive (true);
				levels[i].GetComponent<Button>().interactable = false; 
			}
		}
	}
