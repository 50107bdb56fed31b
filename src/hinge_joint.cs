/*
 * Snaps this object to oldtransform's pose and connects its CharacterJoint to the Rigidbody of
 * parent's first child; Start and the first 60 Updates each schedule that half a second later.
 * enableall and disableall toggle the cube and sphere meshes.
 */
using UnityEngine;

public class hinge_joint : MonoBehaviour {

	public  GameObject parent;
	public  GameObject oldtransform;
	public  GameObject cube;
	public  GameObject sphere;
	private float x;


	// Use this for initialization
	void Start () {
		AnchorUpdate();
	}
	
	// Update is called once per frame
	void Update () {

		if (x < 60.0f) {		
			AnchorUpdate();		
		x++;
		}
	}

	public void AnchorUpdate(){
		// Invoke finds run by its name, so renaming run silently stops it.
		Invoke("run", 0.5F);
	}

	public void run(){
		gameObject.transform.position = oldtransform.transform.position;
		gameObject.transform.rotation = oldtransform.transform.rotation;
		gameObject.GetComponent<CharacterJoint>().connectedBody = parent.transform.GetChild(0).gameObject.GetComponent<Rigidbody>();
	}

	public void enableall(){

		cube.GetComponent<MeshRenderer> ().enabled = true;
		sphere.GetComponent<MeshRenderer> ().enabled = true;

	}

	public void disableall(){
		
		cube.GetComponent<MeshRenderer> ().enabled = false;
		sphere.GetComponent<MeshRenderer> ().enabled = false;
		
	}

}
