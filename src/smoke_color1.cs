/*
 * Tells the four smoke_color components found on objects named by name to change smoke, when
 * change_smoke_color is called.
 */
using UnityEngine;

public class smoke_color1 : MonoBehaviour {

    public GameObject parent;


	// Use this for initialization
	void Start () {
 
    }
	
	// Update is called once per frame
	void Update () {  
   }

    public void change_smoke_color() {
        // GameObject.Find returns null when no active object has that name, so a missing one
        // throws here.
        GameObject.Find("frcol").GetComponent<smoke_color>().change_smoke();
        GameObject.Find("flcol").GetComponent<smoke_color>().change_smoke();
        GameObject.Find("blcol").GetComponent<smoke_color>().change_smoke();
        GameObject.Find("brcol").GetComponent<smoke_color>().change_smoke();
    }
}
