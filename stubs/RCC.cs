// Stand-in for the car physics asset (RCC): the settings and the car controller, fields only.
using UnityEngine;

public class RCC_Settings
{
	public static readonly RCC_Settings Instance = new RCC_Settings();
	public bool useAutomaticGear;
	public bool autoReverse;
}

public class RCC_CarControllerV3 : MonoBehaviour
{
	public enum WheelType { FWD, RWD, AWD, BIASED }
	public float maxEngineRPM;
	public int totalGears;
	public float highspeedsteerAngle;
	public WheelType _wheelTypeChoise;
	public bool canControl = true;
	public bool up;
	public bool down;
}
