/*
 * Spawns a spoiler prefab at spoiler_point under spoiler_parent when the object starts, picking it
 * by an index saved in PlayerPrefs under a key chosen from this object's name. change_spo replaces
 * the current spoiler with the next prefab and saves the new index. Start must run first, since it
 * loads the index that change_spo advances.
 */
using UnityEngine;

public class apoilers : MonoBehaviour
{

    public Transform spoiler_point;
    public GameObject spoiler_parent;
    /// <summary>
    /// Slot in spoilers of the spoiler now shown; loaded in Start, advanced and saved by
    /// change_spo.
    /// </summary>
    private int index;

    /// <summary>
    /// When false, Start spawns nothing.
    /// </summary>
    public bool spoiler = true;
    [Header("Spoilers")]
    public GameObject[] spoilers = new GameObject[30];
    // Start is called before the first frame update
    void Start()
    {
        index = getspoilerindex();
        if (spoiler)
        {
            GameObject p = GameObject.Instantiate(spoilers[index], spoiler_point.position, gameObject.transform.rotation);
            p.transform.parent = spoiler_parent.transform;
        }
        
    }

    public void change_spo()
    {
        
        // Treats the first child of spoiler_parent as the current spoiler.
        Transform des = spoiler_parent.transform.GetChild(0);
        // Destroy only takes effect later in the frame, so detaching first removes the old spoiler
        // from spoiler_parent's children at once.
        des.parent = null;
        GameObject.Destroy(des.gameObject);
        // Cycles indices 0 to 18, e.g. 17 becomes 18, then 18 becomes 0, so only 19 of the slots
        // are reached.
        if (index >= 18)
        {
            index = 0;
        }
        else
        {
            index++;
        }
        GameObject p = GameObject.Instantiate(spoilers[index], spoiler_point.position, gameObject.transform.rotation);
        p.transform.parent = spoiler_parent.transform;

        // Saving the index lets the next Start restore this choice.
        setspoilerindex(index);
    }
    private void setspoilerindex(int a)
    {
        // A name with no match saves nothing.
        if (gameObject.name == "1-m3(Clone)")
        {
            PlayerPrefs.SetInt("1-m3spoiler", a);
        }
        else if (gameObject.name == "3-m3(Clone)")
        {
            PlayerPrefs.SetInt("3-m3spoiler", a);
        }
        else if (gameObject.name == "5-m4(Clone)")
        {
            PlayerPrefs.SetInt("5-m4spoiler", a);
        }
        else if (gameObject.name == "6-m5(Clone)")
        {
            PlayerPrefs.SetInt("6-m5spoiler", a);
        }
        else if (gameObject.name == "7-m5(Clone)")
        {
            PlayerPrefs.SetInt("7-m5spoiler", a);
        }
        else if (gameObject.name == "16-z4(Clone)")
        {
            PlayerPrefs.SetInt("16-z4spoiler", a);
        }
        else if (gameObject.name == "2-m3(Clone)")
        {
            PlayerPrefs.SetInt("2-m3spoiler", a);
        }
    }
    //getspoilerindex function from player to index
    private int getspoilerindex()  
    {
        if (gameObject.name == "1-m3(Clone)")
        {
            return PlayerPrefs.GetInt("1-m3spoiler");
        }
        else if (gameObject.name == "3-m3(Clone)")
        {
            return PlayerPrefs.GetInt("3-m3spoiler");
        }
        else if (gameObject.name == "5-m4(Clone)")
        {
            return PlayerPrefs.GetInt("5-m4spoiler");
        }
        else if (gameObject.name == "6-m5(Clone)")
        {
            return PlayerPrefs.GetInt("6-m5spoiler");
        }
        else if (gameObject.name == "7-m5(Clone)")
        {
            return PlayerPrefs.GetInt("7-m5spoiler");
        }
        else if (gameObject.name == "16-z4(Clone)")
        {
            return PlayerPrefs.GetInt("16-z4spoiler");
        }
        else if (gameObject.name == "2-m3(Clone)")
        {
            return PlayerPrefs.GetInt("2-m3spoiler");
        }
        else
        {
            // Unmatched names use slot 0, as GetInt also does for a key never set.
            return 0;
        }
    }
}
