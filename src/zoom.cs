/*
 * Escape loads newscene; trigger enter and exit only print to the log.
 */
using UnityEngine;

public class zoom : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel("newscene");
		}
	}
	void OnTriggerEnter(Collider collider){
		
		print (collider.gameObject.name);
	}

	void OnTriggerExit(Collider collider){

		print ("Collider exit");


	}
}
