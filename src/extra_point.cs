/*
 * A one-time pickup: when a collider on layer 8 enters, this object's tag picks which text object
 * to show and fade and how many coins to add to the saved "coin" total.
 */
using UnityEngine;

public class extra_point : MonoBehaviour {

	public  GameObject easy;
	public  GameObject normal;
	public  GameObject hard;

	void OnTriggerEnter(Collider c)
	{
		if (c.gameObject.layer == 8)
		{
			// Tags other than easy, normal and hard do nothing; the pickup deactivates itself, so
			// it pays out once until re-enabled.
			switch (gameObject.tag)
			{
			    case "easy":
                    easy.SetActive(true);
                    easy.GetComponent<fade>().fading();
					gameObject.SetActive(false);
                    PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 10);
					Debug.Log("easy");
					break;
				
				case "normal":
					normal.SetActive(true);
					normal.GetComponent<fade>().fading();
					gameObject.SetActive(false);
					PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 25);
					Debug.Log("normal");
					break;
				
				case "hard":
					hard.SetActive(true);
					hard.GetComponent<fade>().fading();
					gameObject.SetActive(false);
					PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 50);
					Debug.Log("hard");
					break;
				
				default:
					break;
			}
		}
	}
	
}
