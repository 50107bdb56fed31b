/*
 * Shows the gas and brake objects while this component is enabled and hides them when it is
 * disabled.
 */
using UnityEngine;

public class gasbutton_active : MonoBehaviour {

	public  GameObject gas;
	public  GameObject brake;

	void OnEnable()
	{
		gas.SetActive(true);
		brake.SetActive(true);
	}

	void OnDisable()
	{
		gas.SetActive(false);
		brake.SetActive(false);
	}
}
