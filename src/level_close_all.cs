/*
 * close_all hides every level object and shows mission_text; opne_all does the reverse. With an
 * empty levels array, mission_text is left unchanged.
 */
using UnityEngine;

public class level_close_all : MonoBehaviour {

	public  GameObject mission_text;
	public  GameObject[] levels   = new GameObject[0];
	

	public void close_all()
	{
		for (int i = 0; i < levels.Length ; ++i) {  
			mission_text.SetActive(true);
			levels[i].SetActive(false);
		}
	}
	public void opne_all()
	{
		for (int i = 0; i < levels.Length ; ++i) {  
			mission_text.SetActive(false);
			levels[i].SetActive(true);
		}
	}
}
