// Stand-in for the race canvas's drift scorer, which rests on the car physics: the switch only.
using UnityEngine;

public class DriftManager : MonoBehaviour
{
	public bool isDrifting = true;
}
