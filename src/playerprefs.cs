/*
 * Sets default settings on the first launch, then, during the first frames in which the parent
 * holds a child, loads per-car tuning from PlayerPrefs and applies it to that child's
 * RCC_CarControllerV3. Each frame's three helpers match the child's name to pick keys, fall back
 * to defaults when the stored value is 0, and write drivetrain, gear count with RPM limit, and
 * high-speed steer angle. The fields keep the values read earlier, so a child whose name matches
 * none of the listed cars gets whatever was read last.
 */
using UnityEngine;

public class playerprefs : MonoBehaviour {
    /// <summary>
    /// Only the child at index 0 is used, and it must carry an RCC_CarControllerV3.
    /// </summary>
    public GameObject parent;
    RCC_CarControllerV3.WheelType wheeltype;
    int index;
    int cut;
    /// <summary>
    /// Counts only frames in which the parent has a child.
    /// </summary>
    int x;
    int gears;
    int steer_angle;
	// Use this for initialization
	void Start () {
        // GetInt returns 0 for a key never saved, so this block runs on a fresh install and marks
        // FirstGame as 1 so it won't run again.
        if (PlayerPrefs.GetInt("FirstGame") == 0)
        {
            PlayerPrefs.SetInt("difficulty", 3);
            PlayerPrefs.SetFloat("sound_mute", 1);
            PlayerPrefs.SetFloat("sound_music", 1);
            PlayerPrefs.SetInt("quality", 2);
            PlayerPrefs.SetInt("tire_index", 1);
            PlayerPrefs.SetInt("FirstGame", 1);
        }
    }
	
	// Update is called once per frame
	void Update () {
        if (parent.transform.childCount > 0 && parent.transform.GetChild(0) != null)
        {
            x++;
            // With x starting at 0 and incremented first, the helpers run while x is 1 through 59,
            // so 59 frames, and not again after that even if the child is swapped.
            if (x < 60)
            {
                for_wheel_type();
                for_gear_and_cutter();
                for_steer_angle();
            }
        }
    }

    void for_steer_angle()
    {
        // Unity appends "(Clone)" to instantiated objects, so names are compared with that suffix.
        if (parent.transform.GetChild(0).name == "1-m3(Clone)")
        {
            steer_angle = PlayerPrefs.GetInt("1-m3-steer-angle");
        }
        else if (parent.transform.GetChild(0).name == "3-m3(Clone)")
        {
            steer_angle = PlayerPrefs.GetInt("3-m3-steer-angle");
        }
        else if (parent.transform.GetChild(0).name == "5-m4(Clone)")
        {
            steer_angle = PlayerPrefs.GetInt("5-m4-steer-angle");
        }
        else if (parent.transform.GetChild(0).name == "6-m5(Clone)")
        {
            steer_angle = PlayerPrefs.GetInt("6-m5-steer-angle");
        }
        else if (parent.transform.GetChild(0).name == "7-m5(Clone)")
        {
            steer_angle = PlayerPrefs.GetInt("7-m5-steer-angle");
        }
        else if (parent.transform.GetChild(0).name == "16-z4(Clone)")
        {
            steer_angle = PlayerPrefs.GetInt("16-z4-steer-angle");
        }
        else if (parent.transform.GetChild(0).name == "2-m3(Clone)")
        {
            steer_angle = PlayerPrefs.GetInt("2-m3-steer-angle");
        }
        // A missing key reads as 0, so an unsaved car gets 35.
        if (steer_angle == 0)
        {
            steer_angle = 35;
        }
        parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().highspeedsteerAngle = steer_angle;
    }
    void for_gear_and_cutter()
    {
        if (parent.transform.GetChild(0).gameObject.name == "1-m3(Clone)")
        {
            gears = PlayerPrefs.GetInt("1-m3-gear");
            cut = PlayerPrefs.GetInt("1-m3-cut");
        }
        else if (parent.transform.GetChild(0).gameObject.name == "2-m3(Clone)")
        {
            gears = PlayerPrefs.GetInt("2-m3-gear");
            cut = PlayerPrefs.GetInt("2-m3-cut");
        }
        else if (parent.transform.GetChild(0).gameObject.name == "3-m3(Clone)")
        {
            gears = PlayerPrefs.GetInt("3-m3-gear");
            cut = PlayerPrefs.GetInt("3-m3-cut");
        }
        else if (parent.transform.GetChild(0).gameObject.name == "5-m4(Clone)")
        {
            gears = PlayerPrefs.GetInt("5-m4-gear");
            cut = PlayerPrefs.GetInt("5-m4-cut");
        }
        else if (parent.transform.GetChild(0).gameObject.name == "6-m5(Clone)")
        {
            gears = PlayerPrefs.GetInt("6-m5-gear");
            cut = PlayerPrefs.GetInt("6-m5-cut");
        }
        else if (parent.transform.GetChild(0).gameObject.name == "7-m5(Clone)")
        {
            gears = PlayerPrefs.GetInt("7-m5-gear");
            cut = PlayerPrefs.GetInt("7-m5-cut");
        }
        else if (parent.transform.GetChild(0).gameObject.name == "16-z4(Clone)")
        {
            gears = PlayerPrefs.GetInt("16-z4-gear");
            cut = PlayerPrefs.GetInt("16-z4-cut");
        }
        // Any value other than 1, including 0 for an unsaved key, gives the 7500 limit.
        if (cut == 1)
        {
            parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().maxEngineRPM = 5000;
        }
        else
        {
            parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().maxEngineRPM = 7500;
        }

            // 0 means no gear count was saved, so 5 is used.
            if (gears == 0)
        {
            gears = 5;
        }

        parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().totalGears = gears;
    }
    void for_wheel_type()
    {
        Debug.Log("1");
        // Same name-to-key mapping as the other two helpers; keep the three lists in step when
        // adding a car.
        if (parent.transform.GetChild(0).gameObject.name == "1-m3(Clone)")
        {
            index = PlayerPrefs.GetInt("1-m3-wheel-type");
        }
        else if (parent.transform.GetChild(0).gameObject.name == "2-m3(Clone)")
        {
            index = PlayerPrefs.GetInt("2-m3-wheel-type");
        }
        else if (parent.transform.GetChild(0).gameObject.name == "3-m3(Clone)")
        {
            index = PlayerPrefs.GetInt("3-m3-wheel-type");
        }
        else if (parent.transform.GetChild(0).gameObject.name == "5-m4(Clone)")
        {
            index = PlayerPrefs.GetInt("5-m4-wheel-type");
        }
        else if (parent.transform.GetChild(0).gameObject.name == "6-m5(Clone)")
        {
            index = PlayerPrefs.GetInt("6-m5-wheel-type");
        }
        else if (parent.transform.GetChild(0).gameObject.name == "7-m5(Clone)")
        {
            index = PlayerPrefs.GetInt("7-m5-wheel-type");
        }
        else if (parent.transform.GetChild(0).gameObject.name == "16-z4(Clone)")
        {
            index = PlayerPrefs.GetInt("16-z4-wheel-type");
        }


        // Stored indexes map 0 to RWD, 1 to FWD, 2 to AWD and 3 to BIASED; any other value leaves
        // wheeltype as it was.
        switch (index)
        {
            case 0:
                wheeltype = RCC_CarControllerV3.WheelType.RWD;
                break;
            case 1:
                wheeltype = RCC_CarControllerV3.WheelType.FWD;
                break;
            case 2:
                Debug.Log("3");
                wheeltype = RCC_CarControllerV3.WheelType.AWD;
                break;
            case 3:
                wheeltype = RCC_CarControllerV3.WheelType.BIASED;
                break;
        }
        parent.transform.GetChild(0).gameObject.GetComponent<RCC_CarControllerV3>()._wheelTypeChoise = wheeltype;
        
    }
}
