/*
 * Relays each public call to a component elsewhere in the scene: the first child of parent, the
 * four wheel objects found by name, or ins_poi.
 */
using UnityEngine;

public class gui_carcolor : MonoBehaviour {
	public GameObject car;
	public GameObject parent;
	public GameObject ins_poi;
	public GameObject tires;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}
public void car_color()
	{
		// Only child index 0 of parent is affected, so the active car must be the first child.
		parent.transform.GetChild(0).gameObject.GetComponent<change_material>().change();
	}

	public void change_tire()
	{
		
		// GameObject.Find finds only active objects, so each of fr, fl, bl and br must exist and
		// be active.
		GameObject.Find("fr").GetComponent<tire_ins>().change_tire();
		GameObject.Find("fl").GetComponent<tire_ins>().change_tire();
		GameObject.Find("bl").GetComponent<tire_ins>().change_tire();
		GameObject.Find("br").GetComponent<tire_ins>().change_tire();
	}

	public void change_spo()
	{
		parent.transform.GetChild(0).GetComponent<apoilers>().change_spo();
	}

	public void next()
	{
		ins_poi.GetComponent<car_ins>().change_next();
	}
	public void pre()
	{
		ins_poi.GetComponent<car_ins>().change_pre();
	}

	public void change_tire_color()
	{
		// The tire color component sits on each wheel's second child.
		GameObject.Find("fr").transform.GetChild(1).GetComponent<tire_color>().change();
		GameObject.Find("fl").transform.GetChild(1).GetComponent<tire_color>().change();
		GameObject.Find("bl").transform.GetChild(1).GetComponent<tire_color>().change();
		GameObject.Find("br").transform.GetChild(1).GetComponent<tire_color>().change();
	}
	public void upgrade()
	{
		PlayerPrefs.SetInt("powerchanged",1);
		// Each call adds 25 more, so 100 becomes 125, then 150.
		parent.transform.GetChild(0).gameObject.GetComponent<VehicleController2017>().enginePower = parent.transform.GetChild(0).gameObject.GetComponent<VehicleController2017>().enginePower + 25;
	}
}
