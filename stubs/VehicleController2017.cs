// Stand-in for the vehicle physics controller: the engine power field only.
using UnityEngine;

public class VehicleController2017 : MonoBehaviour
{
	public float enginePower = 100;
}
